/*
 * Builds, once per process, a registry of built-in fields, content types, features, list templates
 * and site templates from four embedded XML lists, then answers dependency lookups against it. The
 * static constructor reads the lists in a fixed order, and LoadOOTBCollections merges each one
 * into five static dictionaries keyed by upper-cased identifiers, appending the list's version
 * number to entries already present. GetKnownDependency normalizes an incoming id according to its
 * kind and returns a labelled ExternalDependency flagged true on a hit, or one with a sanitized id
 * flagged false otherwise. The static helpers expose copies of the dictionary contents and simple
 * membership tests.
 */
namespace OBNOZO.Sdk.Dependencies
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using OBNOZO.Sdk.Model.Apps;
    using System.Xml;
    using OBNOZO.Sdk.Properties;
    public class SPAddinsKnownDependenciesProvider : IKnownDependenciesProvider
    {
        /// <summary>
        /// Static, so all provider instances share one registry; keys are always upper-cased
        /// identifiers.
        /// </summary>
        private static Dictionary<string, KnownField> knownFields;
        private static Dictionary<string, KnownContentType> knownContentTypes;
        private static Dictionary<string, KnownFeature> knownFeatures;
        private static Dictionary<string, KnownListTemplate> knownListTemplates;
        private static Dictionary<string, KnownSiteTemplate> knownSiteTemplates;
        /// <summary>
        /// Runs once before first use of the type; each list extends the entries made by earlier
        /// ones, so a field present in all four ends with Versions 12, 14, 15, 16. If LoadXml
        /// throws on a list, the type fails to initialize and every later use of it throws.
        /// </summary>
        static SPAddinsKnownDependenciesProvider()
        {
            knownFields=new Dictionary<string, KnownField>();
            knownContentTypes = new Dictionary<string, KnownContentType>();
            knownFeatures=new Dictionary<string, KnownFeature>();
            knownListTemplates = new Dictionary<string, KnownListTemplate>();
            knownSiteTemplates = new Dictionary<string, KnownSiteTemplate>();
            LoadOOTBCollections(OBNOZO.Sdk.Properties.Resources.Known_SharePoint_2010_Fields, 12);
            LoadOOTBCollections(OBNOZO.Sdk.Properties.Resources.Known_SharePoint_2013_Fields, 14);
            LoadOOTBCollections(OBNOZO.Sdk.Properties.Resources.Known_SharePoint_2016_Fields, 15);
            LoadOOTBCollections(OBNOZO.Sdk.Properties.Resources.Known_SharePoint_2019_Fields, 16);
        }
        /// <summary>
        /// Reads one list and merges it into the five dictionaries, tagging new or existing entries
        /// with version. Every loop follows the same pattern: upper-case the key, append version if
        /// the key exists, otherwise build a record from required attributes. A missing attribute
        /// makes Attributes[name] null, the resulting exception is swallowed, and only that node is
        /// skipped.
        /// </summary>
        private static void LoadOOTBCollections(string content,int version)
        {
            XmlDocument document = new XmlDocument();
            document.LoadXml(content);

            foreach (XmlNode node in document.SelectNodes("/DependencyRegistryItems/KnownFields/KnownField"))
            {
                try
                {
                    //Extract values for the {Field} item properties 
                    string key = node.Attributes["ID"].Value.ToUpper();
                    // An existing key only gains the version; attributes from later lists never
                    // overwrite the first list's Name, Group or Description.
                    if (knownFields.ContainsKey(key))
                    {
                        knownFields[key].Versions.Add(version);
                    }
                    else
                    {
                        KnownField knownField = new KnownField();
                        knownField.ID = key;
                        knownField.Name = node.Attributes["DisplayName"].Value;
                        knownField.Group = node.Attributes["Group"].Value;
                        knownField.Description = node.Attributes["Description"].Value;
                        // Adding to the dictionary last means a node lacking DisplayName, Group or
                        // Description throws before anything is stored.
                        knownField.Versions.Add(version);
                        knownFields.Add(key, knownField);
                    }
                }
                catch
                {

                }
            }
            foreach (XmlNode node in document.SelectNodes("/DependencyRegistryItems/KnownContentTypes/KnownContentType"))
            {
                try
                {
                    string key = node.Attributes["ID"].Value.ToUpper();
                    if (knownContentTypes.ContainsKey(key))
                    {
                        knownContentTypes[key].Versions.Add(version);
                    }
                    else
                    {
                        KnownContentType knownContentType = new KnownContentType();
                        knownContentType.ID = key;
                        knownContentType.Name = node.Attributes["Name"].Value;
                        knownContentType.Group = node.Attributes["Group"].Value;
                        knownContentType.Description = node.Attributes["Description"].Value;
                        knownContentType.Versions.Add(version);
                        knownContentTypes.Add(key, knownContentType);
                    }
                }
                catch
                {

                }
            }

            foreach (XmlNode node in document.SelectNodes("/DependencyRegistryItems/KnownFeatures/KnownFeature"))
            {
                try
                {
                    string key = node.Attributes["Id"].Value.ToUpper();
                    if (knownFeatures.ContainsKey(key))
                    {
                        knownFeatures[key].Versions.Add(version);
                    }
                    else
                    {
                        KnownFeature knownFeature = new KnownFeature();
                        knownFeature.Id = key;
                        knownFeature.Title = node.Attributes["Title"].Value;
                        AppWebFeatureScope scope = AppWebFeatureScope.Web;
                        // TryParse reports failure through its return value, which is not checked,
                        // so a bad Scope never throws and the feature is still stored.
                        Enum.TryParse<AppWebFeatureScope>(node.Attributes["Scope"].Value, out scope);
                        knownFeature.Scope = scope;
                        knownFeature.Description = node.Attributes["Description"].Value;
                        knownFeature.Versions.Add(version);
                        knownFeatures.Add(key, knownFeature);
                    }
                }
                catch
                {

                }
            }
            foreach (XmlNode node in document.SelectNodes("/DependencyRegistryItems/KnownListTemplates/KnownListTemplate"))
            {
                try
                {
                    // List templates are keyed by their Type attribute rather than an ID.
                    string key = node.Attributes["Type"].Value.ToUpper();
                    if (knownListTemplates.ContainsKey(key))
                    {
                        knownListTemplates[key].Versions.Add(version);
                    }
                    else
                    {
                        KnownListTemplate knownListTemplate = new KnownListTemplate();
                        knownListTemplate.Type = key;
                        // Overwrites the upper-cased key just assigned, so Type keeps the
                        // attribute's original casing while the dictionary key stays upper-cased.
                        knownListTemplate.Type = node.Attributes["Type"].Value;
                        knownListTemplate.DisplayName = node.Attributes["DisplayName"].Value;                       
                        knownListTemplate.Description = node.Attributes["Description"].Value;
                        knownListTemplate.Versions.Add(version);
                        knownListTemplates.Add(key, knownListTemplate);
                    }
                }
                catch
                {

                }
            }
            foreach (XmlNode node in document.SelectNodes("/DependencyRegistryItems/KnownSiteTemplates/KnownSiteTemplate"))
            {
                try
                {
                    string key = node.Attributes["Id"].Value.ToUpper();
                    if (knownSiteTemplates.ContainsKey(key))
                    {
                        knownSiteTemplates[key].Versions.Add(version);
                    }
                    else
                    {
                        KnownSiteTemplate knownSiteTemplate = new KnownSiteTemplate();
                        knownSiteTemplate.Id = key;
         
                        knownSiteTemplate.Title = node.Attributes["Title"].Value;                       
                        knownSiteTemplate.Description = node.Attributes["Description"].Value;
                        knownSiteTemplate.DisplayCategory = node.Attributes["DisplayCategory"].Value;
                        knownSiteTemplate.Versions.Add(version);
                        knownSiteTemplates.Add(key, knownSiteTemplate);
                    }
                }
                catch
                {// maintain forward compatibility at read time
                 // in case the known dependencies file is missing optional element values
                }
            }
        }
        /// <summary>
        /// Checks the id against the dictionary for the given model type, trying fields, content
        /// types, features and list templates in turn; at most one branch can apply because type
        /// equals at most one of them. A null id throws in any of these four branches.
        /// </summary>
        public IDependencyInformationProvider GetKnownDependency(Type type, string id, string targetDisplayName)
        {
            // For fields the id is rebuilt as ows_ plus the id with every underscore removed plus
            // a trailing underscore, then upper-cased: Title becomes OWS_TITLE_ and ows_Due_Date
            // becomes OWS_DUEDATE_.
            if (type == typeof(AppWebFieldDefinition))
            {
                //allow users to ommit the "ows_" and "_" notation used by SharePoint
              id="ows_"+id.Replace("ows_",string.Empty).Replace("_",string.Empty)+"_";
                id = id.ToUpper();
                if (knownFields.ContainsKey(id))
                {
                    // Here id is already the normalized upper-cased key, e.g. Title [OWS_TITLE_]
                    // when the registry Name is Title, unlike the other branches, which show the
                    // caller's id.
                    string displayName = String.Format("{0} [{1}]", knownFields[id].Name, id);
                    
                    return new ExternalDependency(type, displayName, displayName, true);
                }
            }
            if (type == typeof(AppWebContentTypeDefinition))
            {
                // Content type IDs are matched whole after upper-casing, with no prefix stripping,
                // so only an exact registry ID hits.
                string clearId = id.ToUpper();
                if (knownContentTypes.ContainsKey(clearId))
                {
                    string displayName = String.Format("{0} [{1}]", knownContentTypes[clearId].Name, id);
                    return new ExternalDependency(type, displayName, displayName, true);
                }
                ///unfortunately the content type ID of out-of-the-box fields 
                ///can not be resolved reliably using the registry pattern
                ///because it is build dynamically
            }
            // Feature ids drop any ows_ prefix and all underscores, then are upper-cased before
            // matching, e.g. my_feature becomes MYFEATURE; other characters such as hyphens are
            // kept.
            if (type == typeof(AppWebFeatureDefinition))
            {
                //allow users to ommit the  "_" notation used by SharePoint
                string clearId = id.Replace("ows_", string.Empty).Replace("_", string.Empty).ToUpper();
                if (knownFeatures.ContainsKey(clearId))
                {
                    string displayName = String.Format("{0} [{1}]", knownFeatures[clearId].Title, id);

                    return new ExternalDependency(type, displayName, displayName, true);
                }
            }
            if (type == typeof(AppWebListTemplateDefinition))
            {
              
              
                // A list template hits when the id equals a registry Type ignoring case; the label
                // uses the caller's id as written.
                string key = id.ToUpper();
                if (knownListTemplates.ContainsKey(key))
                {
                    string displayName = String.Format("{0} [{1}]", knownListTemplates[key].DisplayName, id);
                    return new ExternalDependency(type, displayName, displayName, true);
                }
            }
            
            // Reached on any miss and for every type not handled above, including site templates;
            // the id goes through CheckSharePointID, the caller's targetDisplayName is kept, and
            // the flag is false.
            return new ExternalDependency(type, this.CheckSharePointID(id), targetDisplayName, false);
        }

        /// <summary>
        /// Delegates to DependencyHelper.MakeSafeID and returns its result unchanged.
        /// </summary>
        private string  CheckSharePointID(string value)
        {
            string result = DependencyHelper.MakeSafeID(value);
            return result;
        }
        /// <summary>
        /// Gets a collection of Microsoft SharePoint features.
        /// </summary>
        /// <returns>List&lt;KnownFeature&gt; object.</returns>
        public static List<KnownFeature> GetKnownFeatures()
        {
            // ToList copies the values into a new list on each call, so callers may change the
            // list freely, but the KnownFeature objects are the registry's own; order follows
            // dictionary enumeration.
            List<KnownFeature> knownFeatureList = knownFeatures.Values.ToList();

            return knownFeatureList;
        }
        /// <summary>
        /// Gets a collection of Microsoft SharePoint site definitions.
        /// </summary>
        /// <returns>List&lt;KnownSiteTemplate&gt; object.</returns>
        public static List<KnownSiteTemplate> GetKnownSiteTemplates()
        {
            // Same rule as GetKnownFeatures: a fresh list holding the shared KnownSiteTemplate
            // objects.
            List<KnownSiteTemplate> knownSiteTemplateList = knownSiteTemplates.Values.ToList();

            return knownSiteTemplateList;
        }
        /// <summary>
        /// Gets a collection of Microsoft SharePoint content types.
        /// </summary>
        /// <returns>List&lt;KnownContentType&gt; object.</returns>
        public static List<KnownContentType> GetKnownContentTypes()
        {
            // Fresh list of the shared records; IsSharePointContentType calls this on every check.
            List<KnownContentType> knownContentTypeList = knownContentTypes.Values.ToList();
            return knownContentTypeList;
        }
        /// <summary>
        /// Determines whether the specified path is a build-in Microsoft SharePoint .resx file.
        /// </summary>
        /// <param name="path">The path.</param>
        /// <returns>
        /// true if the path is a build-in Microsoft SharePoint .resx file, false otherwise.
        /// </returns>
        public static bool IsSharePointResxFile(string path)
        {
            // The path is lower-cased before the Contains test, so a match needs the stored paths
            // in lower case; a null path throws.
            if (Resources.SharePointAssemblyPaths.Contains(path.ToLower()))
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// Determines whether the specified id is a known parent content type id.
        /// </summary>
        /// <param name="parentContentTypeId">The parent content type id.</param>
        /// <returns>
        /// true if the type is a known and build-in parent content type id, false otherwise.
        /// </returns>
        public static bool IsSharePointContentType(string parentContentTypeId)
        {
            // Scans every content type and compares IDs with OrdinalIgnoreCase; a null argument
            // matches nothing and returns false.
            if (GetKnownContentTypes().Any(o => o.ID.Equals(parentContentTypeId, StringComparison.OrdinalIgnoreCase)))
            {
                return true;
            }
            else
            {
                return false;
            }
        }
    }
}
