/*
 * Display-property keys of a host web feature.
 */
namespace OBNOZO.Sdk.Model.Apps
{
    public static class Strings
    {
        public const string Title = "Title";

        public const string Description = "Description";

        public const string Scope = "Scope";

        public const string Id = "Id";
    }
}
