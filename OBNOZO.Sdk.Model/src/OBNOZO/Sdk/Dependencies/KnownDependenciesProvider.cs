/*
 * Builds static lookup tables of built-in fields, content types, features, list templates and site
 * templates from four embedded XML configurations (versions 12, 14, 15, 16), plus lowercased text
 * blobs listing system files and folders for each version. GetKnownDependency picks a table by
 * model type, normalizes the id the way that table is keyed, and returns a known
 * ExternalDependency labelled "Name (id)" on a hit, or a sanitized unknown one otherwise. The file
 * and folder checks build a "\sharepointroot\...!" search key and report every version whose blob
 * contains it. All state is static, filled once by the static constructor and shared by every
 * instance.
 */
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.WSP.Resources;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace OBNOZO.Sdk.Dependencies
{
    public class KnownDependenciesProvider : IKnownDependenciesProvider
    {
        /// <summary>
        /// All five tables are keyed by an uppercased identifier, with list templates keyed by
        /// "TYPE|FEATUREID". The first version that defines a key supplies the record's metadata;
        /// later versions only append their number to its Versions list.
        /// </summary>
        static Dictionary<string, KnownField> fields = new Dictionary<string, KnownField>();
        static Dictionary<string, KnownContentType> contentTypes = new Dictionary<string, KnownContentType>();
        static Dictionary<string, KnownFeature> features = new Dictionary<string, KnownFeature>();
        static Dictionary<string, KnownListTemplate> listTemplates = new Dictionary<string, KnownListTemplate>();
        static Dictionary<string, KnownSiteTemplate> siteTemplates = new Dictionary<string, KnownSiteTemplate>();
        /// <summary>
        /// Each blob holds the whole resource text lowercased, and lookups are plain substring
        /// searches for a "\sharepointroot\&lt;path&gt;!" key. A path therefore matches only where
        /// the resource contains that exact text.
        /// </summary>
        static string sharePointSystemFiles12 = "";
        static string sharePointSystemFiles14 = "";
        static string sharePointSystemFiles15 = "";
        static string sharePointSystemFiles16 = "";
        static string sharePointSystemFolders12 = "";
        static string sharePointSystemFolders14 = "";
        static string sharePointSystemFolders15 = "";
        private static string sharePointSystemFolders16 = "";

        /// <summary>
        /// The load order fixes the Versions order (12, 14, 15, 16) and means version 12 metadata
        /// wins for keys shared across versions. An exception from malformed XML escapes the static
        /// constructor, and the type then fails to initialize on every later use.
        /// </summary>
        static KnownDependenciesProvider()
        {
            LoadConfiguration(DependencyResourceFiles.SharepointConfiguration12, 12);
            LoadConfiguration(DependencyResourceFiles.SharepointConfiguration14, 14);
            LoadConfiguration(DependencyResourceFiles.SharepointConfiguration15, 15);
            LoadConfiguration(DependencyResourceFiles.SharepointConfiguration16, 16);

            // The blobs are lowercased once here, so each lookup only needs to lowercase its own
            // search key.
            sharePointSystemFiles12 = DependencyResourceFiles.SharePointSystemFiles12.ToLower();
            sharePointSystemFiles14 = DependencyResourceFiles.SharePointSystemFiles14.ToLower();
            sharePointSystemFiles15 = DependencyResourceFiles.SharePointSystemFiles15.ToLower();
            sharePointSystemFiles16 = DependencyResourceFiles.SharePointSystemFiles16.ToLower();

            sharePointSystemFolders12 = DependencyResourceFiles.SharePointSystemFolders12.ToLower();
            sharePointSystemFolders14 = DependencyResourceFiles.SharePointSystemFolders14.ToLower();
            sharePointSystemFolders15 = DependencyResourceFiles.SharePointSystemFolders15.ToLower();
            sharePointSystemFolders16 = DependencyResourceFiles.SharePointSystemFolders16.ToLower();
        }

        /// <summary>
        /// resourceFile is XML text, not a path, because it goes straight to LoadXml. Each of the
        /// five sections follows the same pattern: read the id, append the version to an existing
        /// record, or build a new one. A node missing any attribute the code reads throws on
        /// .Value, and the empty catch skips that node. The record is added to its table only as
        /// the last step, so a skipped node never leaves a half-filled record behind.
        /// </summary>
        static void LoadConfiguration(string resourceFile, int version)
        {
            System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
            doc.LoadXml(resourceFile);

            var fieldNodes = doc.SelectNodes("/SharePointConfiguration/Fields/Field");
            foreach (System.Xml.XmlNode node in fieldNodes)
            {
                try
                {
                    // If the same ID appears twice within one configuration, the same version
                    // number is appended to Versions twice.
                    string fieldID = node.Attributes["ID"].Value.ToUpper();
                    if (fields.ContainsKey(fieldID))
                    {
                        fields[fieldID].Versions.Add(version);
                    }
                    else
                    {
                        KnownField field = new KnownField();
                        field.ID = fieldID;
                        field.Name = node.Attributes["DisplayName"].Value;
                        field.Group = node.Attributes["Group"].Value;
                        field.Description = node.Attributes["Description"].Value;
                        field.Versions.Add(version);
                        fields.Add(fieldID, field);
                    }
                }
                catch { }
            }

            var contentTypeNodes = doc.SelectNodes("/SharePointConfiguration/ContentTypes/ContentType");
            foreach (System.Xml.XmlNode node in contentTypeNodes)
            {
                try
                {
                    string cTypeID = node.Attributes["ID"].Value.ToUpper();
                    if (contentTypes.ContainsKey(cTypeID))
                    {
                        contentTypes[cTypeID].Versions.Add(version);
                    }
                    else
                    {
                        KnownContentType type = new KnownContentType();
                        type.ID = cTypeID;
                        type.Name = node.Attributes["Name"].Value;
                        type.Group = node.Attributes["Group"].Value;
                        type.Description = node.Attributes["Description"].Value;
                        type.Versions.Add(version);
                        contentTypes.Add(cTypeID, type);
                    }
                }
                catch { }
            }

            var featureNodes = doc.SelectNodes("/SharePointConfiguration/Features/Feature");
            foreach (System.Xml.XmlNode node in featureNodes)
            {
                try
                {
                    string fId = node.Attributes["Id"].Value.ToUpper();
                    if (features.ContainsKey(fId))
                    {
                        features[fId].Versions.Add(version);
                    }
                    else
                    {
                        KnownFeature feature = new KnownFeature();
                        feature.Id = fId;
                        feature.Title = node.Attributes["Title"].Value;
                        FeatureScope scope = FeatureScope.Web;
                        // The Scope attribute is parsed by enum member name with the default
                        // case-sensitive match.
                        Enum.TryParse<FeatureScope>(node.Attributes["Scope"].Value, out scope);
                        feature.Scope = scope;
                        feature.Description = node.Attributes["Description"].Value;
                        feature.Versions.Add(version);
                        features.Add(fId, feature);
                    }
                }
                catch { }
            }

            var listTemplateNodes = doc.SelectNodes("/SharePointConfiguration/ListTemplates/ListTemplate");
            foreach (System.Xml.XmlNode node in listTemplateNodes)
            {
                try
                {
                    // Example: Type "100" and FeatureId "abc" give the key "100|ABC". The stored
                    // record keeps the original casing of both values.
                    string ltID = node.Attributes["Type"].Value.ToUpper() + "|" + node.Attributes["FeatureId"].Value.ToUpper();
                    if (listTemplates.ContainsKey(ltID))
                    {
                        listTemplates[ltID].Versions.Add(version);
                    }
                    else
                    {
                        KnownListTemplate template = new KnownListTemplate();
                        template.Type = node.Attributes["Type"].Value;
                        template.DisplayName = node.Attributes["DisplayName"].Value;
                        template.Description = node.Attributes["Description"].Value;
                        template.FeatureId = node.Attributes["FeatureId"].Value;
                        template.FeatureTitle = node.Attributes["FeatureTitle"].Value;
                        template.FeatureDescription = node.Attributes["FeatureDescription"].Value;
                        template.Versions.Add(version);
                        listTemplates.Add(ltID, template);
                    }
                }
                catch { }
            }

            var siteTemplateNodes = doc.SelectNodes("/SharePointConfiguration/SiteTemplates/SiteTemplate");
            foreach (System.Xml.XmlNode node in siteTemplateNodes)
            {
                try
                {
                    string templateID = node.Attributes["Id"].Value.ToUpper();
                    if (siteTemplates.ContainsKey(templateID))
                    {
                        siteTemplates[templateID].Versions.Add(version);
                    }
                    else
                    {
                        KnownSiteTemplate template = new KnownSiteTemplate();
                        template.Id = templateID;
                        template.Title = node.Attributes["Title"].Value;
                        template.Description = node.Attributes["Description"].Value;
                        template.DisplayCategory = node.Attributes["DisplayCategory"].Value;
                        // Int32.Parse throws on a missing or non-numeric value, and the catch then
                        // drops the whole template. ConfigurationId is parsed the same way.
                        template.ParentTemplateId = Int32.Parse(node.Attributes["ParentTemplateId"].Value);
                        template.ParentTemplateName = node.Attributes["ParentTemplateName"].Value;
                        template.ConfigurationId = Int32.Parse(node.Attributes["ConfigurationId"].Value);
                        template.Versions.Add(version);
                        siteTemplates.Add(templateID, template);
                    }
                }
                catch { }
            }
        }

        /// <summary>
        /// Tries each built-in table in turn, choosing it by exact type equality, so subclasses of
        /// the listed model types never match. On a hit the flag passed to ExternalDependency is
        /// true; otherwise the method falls through to the unknown path, where the flag is false.
        /// </summary>
        public IDependencyInformationProvider GetKnownDependency(Type type, string id, string targetDisplayName)
        {
            if (type == typeof(FieldDefinition))
            {
                // Field ids are rewrapped in exactly one pair of braces and uppercased. For
                // example, "ab-cd" and "{ab-cd}" both become "{AB-CD}", so a field matches only
                // when the configuration's ID also carries braces.
                id = "{" + id.Replace("{", "").Replace("}", "") + "}";
                id = id.ToUpper();
                if (fields.ContainsKey(id))
                {
                    // The field label uses the normalized id, while the content type, feature,
                    // list template and site template labels below keep the caller's original id.
                    string primaryDisplayName = string.Format("{0} ({1})", fields[id].Name, id);
                    return new ExternalDependency(type, primaryDisplayName, primaryDisplayName, true);
                }
            }
            if (type == typeof(TemplateFileReference))
            {
                // The matching versions are discarded; only the yes/no answer decides whether the
                // dependency is built in.
                if (KnownDependenciesProvider.IsSharePointTemplateFile(id, out _))
                {
                    return new ExternalDependency(type, id, id, true);
                }
            }
            if (type == typeof(RootFileReference))
            {
                // A RootFileReference id is looked up as a path relative to the root, without the
                // TEMPLATE prefix that template files get.
                if (KnownDependenciesProvider.IsSharePointSystemFile(id, out _))
                {
                    return new ExternalDependency(type, id, id, true);
                }
            }
            if (type == typeof(ContentTypeDefinition))
            {
                // Content type ids are matched exactly after uppercasing, with no brace or prefix
                // normalization.
                string contentTypeId = id.ToUpper();
                if (contentTypes.ContainsKey(contentTypeId))
                {
                    string primaryDisplayName = string.Format("{0} ({1})", contentTypes[contentTypeId].Name, id);
                    return new ExternalDependency(type, primaryDisplayName, primaryDisplayName, true);
                }
            }
            if (type == typeof(FeatureDefinition))
            {
                // Feature keys carry no braces, so both "{abc}" and "abc" look up "ABC".
                string featureId = id.Replace("{", "").Replace("}", "").ToUpper();
                if (features.ContainsKey(featureId))
                {
                    string primaryDisplayName = string.Format("{0} ({1})", features[featureId].Title, id);
                    return new ExternalDependency(type, primaryDisplayName, primaryDisplayName, true);
                }
            }
            if (type == typeof(ListTemplateDefinition))
            {
                // The caller must pass the composite "Type|FeatureId" form, because that is how
                // list templates are keyed.
                string listTemplateId = id.ToUpper();
                if (listTemplates.ContainsKey(listTemplateId))
                {
                    string primaryDisplayName = string.Format("{0} ({1})", listTemplates[listTemplateId].DisplayName, id);
                    return new ExternalDependency(type, primaryDisplayName, primaryDisplayName, true);
                }
            }
            if (type == typeof(TemplatesTemplateConfiguration))
            {
                string siteTemplateId = id.ToUpper();
                if (siteTemplates.ContainsKey(siteTemplateId))
                {
                    string primaryDisplayName = string.Format("{0} ({1})", siteTemplates[siteTemplateId].Title, id);
                    return new ExternalDependency(type, primaryDisplayName, primaryDisplayName, true);
                }
            }

            // we have not found a standard solution for this dependency, so this has to be an external one.
            // transform the id into an id without any invalid characters
            id = MakeIdSafe(id);
            // For an unknown dependency, the id is reduced to a safe form and the caller's display
            // name is used, not a "Name (id)" label.
            return new ExternalDependency(type, id, targetDisplayName, false);
        }

        private string MakeIdSafe(string id)
        {
            return DependencyHelper.MakeSafeID(id);
        }

        /// <summary>
        /// Gets a list of all known SharePoint features
        /// </summary>
        /// <returns></returns>
        public static List<KnownFeature> GetKnownFeatures()
        {
            // Each call returns a new list, but the records in it are the shared static instances,
            // so changing one changes what every caller sees.
            return features.Values.ToList();
        }

        /// <summary>
        /// Gets a list of all known SharePoint site templates
        /// </summary>
        /// <returns></returns>
        public static List<KnownSiteTemplate> GetKnownSiteTemplates()
        {
            return siteTemplates.Values.ToList();
        }

        /// <summary>
        /// Gets a list of all known Content Types
        /// </summary>
        /// <returns></returns>
        public static List<KnownContentType> GetKnownContentTypes()
        {
            return contentTypes.Values.ToList();
        }

        /// <summary>
        /// Gets a list of all known Fields
        /// </summary>
        /// <returns></returns>
        public static List<KnownField> GetKnownFields()
        {
            return fields.Values.ToList();
        }

        /// <summary>
        /// Turns a path relative to TEMPLATE into a root-relative one. Example: "\LAYOUTS\a.js"
        /// loses its single leading backslash and becomes "TEMPLATE\LAYOUTS\a.js"; a path that
        /// already starts with "template\" (in any case) is left alone.
        /// </summary>
        public static bool IsSharePointTemplateFile(string templatefilepath, out int[] sharePointVersions)
        {
            if (templatefilepath.StartsWith("\\"))
            {
                templatefilepath = templatefilepath.Substring(1);
            }
            if (!templatefilepath.StartsWith("TEMPLATE\\", StringComparison.InvariantCultureIgnoreCase))
            {
                templatefilepath = "TEMPLATE\\" + templatefilepath;
            }
            return IsSharePointSystemFile(templatefilepath, out sharePointVersions);
        }

        /// <summary>
        /// Gets a value if the file is a SharePoint resource file.
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static bool IsSharePointResxFile(string path)
        {
            // The path is lowercased before the lookup, so the resource list is searched in
            // lowercase.
            return DependencyResourceFiles.SharePointResXFiles.Contains(path.ToLower());
        }

        /// <summary>
        /// Gets a value if the file is a SharePoint System File.
        /// </summary>
        /// <param name="searchfilepath"></param>
        /// <param name="sharePointVersions"></param>
        /// <returns></returns>
        public static bool IsSharePointSystemFile(string searchfilepath, out int[] sharePointVersions)
        {
            // Every version is checked independently, so the out array lists all matches in
            // ascending order and is empty when result is false.
            List<int> myVers = new List<int>();
            bool result = false;
            if (!searchfilepath.StartsWith("\\"))
            {
                searchfilepath = "\\" + searchfilepath;
            }
            // Example: "TEMPLATE\LAYOUTS\1031\a.js" gives the key
            // "\sharepointroot\template\layouts\1033\a.js!". The trailing "!" keeps "a.js" from
            // matching the start of a longer entry such as "a.json".
            string searchFor = "\\SharePointRoot" + ReplaceLanguageIdInPath(searchfilepath) + "!";
            // This collapses the doubled leading backslash that ReplaceLanguageIdInPath produces,
            // and any doubled backslash the caller supplied.
            searchFor = searchFor.Replace("\\\\", "\\");
            searchFor = searchFor.ToLower();
            if (sharePointSystemFiles12.Contains(searchFor))
            {
                myVers.Add(12);
                result = true;
            }
            if (sharePointSystemFiles14.Contains(searchFor))
            {
                myVers.Add(14);
                result = true;
            }
            if (sharePointSystemFiles15.Contains(searchFor))
            {
                myVers.Add(15);
                result = true;
            }
            if (sharePointSystemFiles16.Contains(searchFor))
            {
                myVers.Add(16);
                result = true;
            }
            sharePointVersions = myVers.ToArray();
            return result;
        }

        /// <summary>
        /// Unlike the file check, this applies no language normalization and adds no leading
        /// backslash, so path must begin with a backslash to form its own segment after the root
        /// prefix.
        /// </summary>
        public static bool IsSharePointSystemFolder(string path, out int[] sharePointVersions)
        {
            List<int> myVers = new List<int>();
            bool result = false;
            string searchFor = "\\SharePointRoot" + path + "!";
            searchFor = searchFor.Replace("\\\\", "\\");
            searchFor = searchFor.ToLower();
            if (sharePointSystemFolders12.Contains(searchFor))
            {
                myVers.Add(12);
                result = true;
            }
            if (sharePointSystemFolders14.Contains(searchFor))
            {
                myVers.Add(14);
                result = true;
            }
            if (sharePointSystemFolders15.Contains(searchFor))
            {
                myVers.Add(15);
                result = true;
            }
            if (sharePointSystemFolders16.Contains(searchFor))
            {
                myVers.Add(16);
                result = true;
            }
            sharePointVersions = myVers.ToArray();
            return result;
        }

        /// <summary>
        /// Replaces every segment of four or five characters that parses as an integer with "1033".
        /// Example: "\TEMPLATE\LAYOUTS\1031\x" becomes "\TEMPLATE\LAYOUTS\1033\x", so a localized
        /// path matches the single language folder the resources are searched with.
        /// </summary>
        private static string ReplaceLanguageIdInPath(string templateFilename)
        {
            string[] items = templateFilename.Split('\\');
            for (int i = 0; i < items.Length; i++)
            {
                if (items[i].Length == 4 || items[i].Length == 5)
                {
                    if (Int32.TryParse(items[i], out _))
                    {
                        items[i] = "1033";
                    }
                }
            }
            string newFilename = string.Join("\\", items);
            // Split and Join already keep leading and trailing separators as empty segments, so
            // these lines add one more backslash at each end. IsSharePointSystemFile later
            // collapses the doubled backslash.
            if (templateFilename.StartsWith("\\"))
            {
                newFilename = "\\" + newFilename;
            }
            if (templateFilename.EndsWith("\\"))
            {
                newFilename = newFilename + "\\";
            }
            return newFilename;
        }

        /// <summary>
        /// Determines the given content type id is a sharepoint content type
        /// </summary>
        /// <param name="parentContentTypeId"></param>
        /// <returns></returns>
        public static bool IsSharePointContentType(string parentContentTypeId)
        {
            // Makes a linear, case-insensitive scan over a fresh copy of the content type table,
            // comparing the id exactly with no brace normalization.
            if (GetKnownContentTypes().Any(item => item.ID.Equals(parentContentTypeId, StringComparison.InvariantCultureIgnoreCase)))
            {
                return true;
            }
            return false;
        }

    }
}
