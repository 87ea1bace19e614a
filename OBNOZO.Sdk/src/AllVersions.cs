/*
 * The SharePoint versions a visitor's SharePointVersion lists, as the package's target version
 * reads as text: 12 (2007), 14 (2010), 15 (2013) and 16 (2016 and later).
 */
namespace OBNOZO.Sdk
{
    public static class AllVersions
    {
        public const string v12 = "12";
        public const string v14 = "14";
        public const string v15 = "15";
        public const string v16 = "16";
    }
}
