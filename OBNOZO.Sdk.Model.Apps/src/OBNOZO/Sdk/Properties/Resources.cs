/*
 * Data and texts of the app model, shipped as embedded files beside this class: the built-in
 * SharePoint items that SPAddinsKnownDependenciesProvider registers (a short list written for this
 * build, Known_SharePoint_Fields.xml, served for every SharePoint version), the built-in resource
 * file names, and the labels of the display properties.
 */
namespace OBNOZO.Sdk.Properties
{
    using System.IO;

    public static class Resources
    {
        /// <summary>
        /// Built-in fields, content types, features, list templates and site templates of SharePoint 2010 (a short list).
        /// </summary>
        public static string Known_SharePoint_2010_Fields
        {
            get { return ReadResource("Known_SharePoint_Fields.xml"); }
        }

        /// <summary>
        /// Built-in items of SharePoint 2013 (the 2010 list is kept for every later version).
        /// </summary>
        public static string Known_SharePoint_2013_Fields
        {
            get { return ReadResource("Known_SharePoint_Fields.xml"); }
        }

        /// <summary>
        /// Built-in items of SharePoint 2016.
        /// </summary>
        public static string Known_SharePoint_2016_Fields
        {
            get { return ReadResource("Known_SharePoint_Fields.xml"); }
        }

        /// <summary>
        /// Built-in items of SharePoint 2019.
        /// </summary>
        public static string Known_SharePoint_2019_Fields
        {
            get { return ReadResource("Known_SharePoint_Fields.xml"); }
        }

        /// <summary>
        /// Lower-case names of the resource files SharePoint installs, one a line.
        /// </summary>
        public static string SharePointAssemblyPaths
        {
            get { return ReadResource("SharePointAssemblyPaths.txt"); }
        }

        public const string Title_Description = "Description";

        public const string Title_Group = "Group";

        public const string Title_Hidden = "Hidden";

        private static string ReadResource(string name)
        {
            using (var stream = typeof(Resources).Assembly.GetManifestResourceStream("OBNOZO.Sdk.Properties." + name))
            using (var reader = new StreamReader(stream))
            {
                return reader.ReadToEnd();
            }
        }
    }
}
