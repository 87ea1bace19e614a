/*
 * Builds a table of resource keys from a solution's App_GlobalResources and application resource
 * files, with one column per locale found. ResourcesHelper takes the collected files and derives
 * the locale list, which always starts with "default". It then merges files that differ only by
 * locale into keys that carry one translation per file. Visit emits one row per key and reads the
 * translations in the same locale order as the header, so the cells stay aligned. ResourceKey and
 * ResourceKeyTranslation are the plain carriers between the two.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using OBNOZO.Sdk.Inventory;
using OBNOZO.Sdk;
using System.Xml.XPath;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Model.Extensions;
using System.Resources;

namespace OBNOZO.Inventory
{
    public class ResourcesHelper
    {
        private List<InternalResourceFile> allResourceFiles;

        /// <summary>
        /// This list sets the locale column order: "default" first, then each distinct non-empty
        /// locale in the order its first file appears.
        /// </summary>
        private List<string> locales = new List<string>();

        public ResourcesHelper(List<InternalResourceFile> allResourceFiles)
        {
            this.allResourceFiles = allResourceFiles;
            locales.Add("default");
            
            // Grouping by Locale keeps one entry per distinct locale, and files with a null or
            // empty locale are not added a second time. For the files Strings.resx,
            // Strings.de-DE.resx and Other.de-DE.resx, the list becomes default, de-DE.
            var uniqueLocales = allResourceFiles.GroupBy(file => file.Locale);
            foreach (var locale in uniqueLocales)
            {
                if (!string.IsNullOrEmpty(locale.First().Locale))
                {
                    locales.Add(locale.First().Locale);
                }
            }
        }

        internal List<ResourceKey> GetResourceKeys()
        {
            var resultList = new List<ResourceKey>();
            lock (resultList)
            {

            // Files that share FullPathWithoutLocale form one logical resource. Strings.resx and
            // Strings.de-DE.resx make one group, so a key defined in both becomes a single
            // ResourceKey with two translations.
            var fileGroups = allResourceFiles.GroupBy(file =>file.FullPathWithoutLocale);
            foreach (var fileGroup in fileGroups)
            {
                List<ResourceKey> allKeys = new List<ResourceKey>();
                foreach (var file in fileGroup)
                {
                    foreach (var entry in file.Entries)
                    {
                        // The lookup runs within the current group only, so the same key name in
                        // different resource files gives separate rows. The name, path, solution
                        // and feature come from the first file in the group that contains the key.
                        var key = allKeys.FirstOrDefault(key1 => key1.Key == entry.Key);
                        if (key == null)
                        {
                            key = new ResourceKey();
                            key.Key = entry.Key;
                            key.ResourceFilename = file.FileNameWithoutLocale;
                            key.ResourceFullPath = file.FullPathToResxFile;
                            key.SolutionName = file.SolutionName;
                            key.FeatureName = file.FeatureName;
                            
                            allKeys.Add(key);
                        }

                        // A file with a null or empty locale is recorded as "default", which matches the
                        // first column the constructor adds. A key repeated in one file adds a
                        // second translation for that locale, and GetTranslation returns only the
                        // earlier one.
                        var translation = new ResourceKeyTranslation();
                        translation.Locale = string.IsNullOrEmpty(file.Locale) ? "default" : file.Locale;
                        translation.Translation = entry.Value;
                        key.Translations.Add(translation);
                    }
                }

                resultList.AddRange(allKeys);
                }
            }


            return resultList;
        }

        internal IEnumerable<string> GetLocales()
        {
            // Returns a copy, so callers cannot change the helper's column order. Visit calls it
            // once for the header and once per row, and both calls must list the locales
            // identically.
            var returnList = new List<string>();
            foreach (var locale in locales)
            {
                returnList.Add(locale);
            }
            return returnList;
        }
    }

    internal class ResourceKey
    {
        public string Key { get; set; }
        public string SolutionName { get; set; }
        public string FeatureName { get; set; }
        public string ResourceFilename { get; set; }
        public string ResourceFullPath { get; set; }
        public List<ResourceKeyTranslation> Translations { get; set; }

        public ResourceKey()
        {
            Translations = new List<ResourceKeyTranslation>();
        }

        /// <summary>
        /// Takes the first translation whose locale matches exactly. A key absent from a locale's
        /// file therefore shows "[key is missing]" in that column instead of an empty cell.
        /// </summary>
        internal string GetTranslation(string locale)
        {
            var translation = Translations.Where(translation1 => translation1.Locale == locale).FirstOrDefault();

            if (translation != null)
            {
                return translation.Translation;
            }
            
            return "[key is missing]";
        }
    }

    internal class ResourceKeyTranslation
    {
        public string Locale { get; set; }
        public string Translation { get; set; }
    }

    [InventoryMetadata(typeof(ResourcesGroup), CheckId = "SPI080102", DisplayName = "AppGlobal Resources", Description = "Provides a list of all defined App resources including the translation for all found locales.", Message = "Added resource usage to inventory", SharePointVersion = new[] { "12", "14", "15", "16" })]
    public class AppGlobalResource : Inventory<SolutionDefinition>
    {
        public override void Visit(SolutionDefinition solution, NotificationCollection notifications)
        {
            var allResourceFiles = new List<InternalResourceFile>();
            lock (allResourceFiles)
            {

                // With no application resource files, the solution produces no rows at all.
                // Otherwise, both App_GlobalResources and other application resource definitions
                // are wrapped as InternalResourceFile, with the package name as the solution name.
                if (solution.ApplicationResourceFiles != null)
                {
                    foreach (var resourceFiles in solution.ApplicationResourceFiles.Items.Enum())
                    {
                        if (resourceFiles is App_GlobalResourceFileDefinition)
                        {
                            var file = new InternalResourceFile((resourceFiles as App_GlobalResourceFileDefinition).ManifestFile, (resourceFiles as App_GlobalResourceFileDefinition).ParentPackage.PackageName, null, false);
                            allResourceFiles.Add(file);
                        }


                        if (resourceFiles is ApplicationResourceFileDefinition)
                        {
                            var file = new InternalResourceFile((resourceFiles as ApplicationResourceFileDefinition).ManifestFile, (resourceFiles as ApplicationResourceFileDefinition).ParentPackage.PackageName, null, false);
                            allResourceFiles.Add(file);
                        }
                    }




                    var helper = new ResourcesHelper(allResourceFiles);

                    // The header is Solution, Resource Filename and Key followed by the locale
                    // list. Each row appends its translations in the same order, so every row has
                    // the same length as the header.
                    var columns = new List<string>(new[] { "Solution", "Resource Filename", "Key" });
                    columns.AddRange(helper.GetLocales());

                    var columnsArray = columns.ToArray();

                    var keys = helper.GetResourceKeys();
                    foreach (var key in keys)
                    {
                        var values = new List<string>(new[] { key.SolutionName, key.ResourceFilename, key.Key });
                        foreach (var locale in helper.GetLocales())
                        {
                            values.Add(key.GetTranslation(locale));
                        }

                        // A fixed message is used here instead of MessageTemplate, with one
                        // notification per key attached to the solution.
                        Notify(solution, columnsArray, values.ToArray(), "Resource key added", notifications);
                    }
                }
            }
        }
    }
}
