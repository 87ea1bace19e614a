/*
 * Names of the component kinds that can hold an app web field (GetParentTypeName).
 */
namespace OBNOZO.Sdk.Model.Apps
{
    public static class ComponentTypes
    {
        public const string ContentType = "ContentType";

        public const string ListDefinition = "ListDefinition";
    }
}
