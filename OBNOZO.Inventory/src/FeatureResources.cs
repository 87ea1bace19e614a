/*
 * Builds the resource-key table for all resource files that belong to feature definitions in a
 * solution, adding a Feature column before Key. Files from every feature are pooled, so
 * ResourcesHelper merges them by their locale-free path and the locale columns cover every locale
 * found across all features. Each key becomes one row with a translation per locale, or "[key is
 * missing]" where a locale lacks it.
 */
using OBNOZO.Sdk.Inventory;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Model.Extensions;
using System.Collections.Generic;
using System.Linq;
using System.Xml.XPath;
using System;
using System.Resources;

namespace OBNOZO.Inventory
{
    [InventoryMetadata(typeof(ResourcesGroup), CheckId = "SPI080103", DisplayName = "Feature Resources", Description = "Provides a list of all defined resources in features including the translation for all found locales.", Message = "Added resource usage to inventory", SharePointVersion = new[] { "12", "14", "15", "16" })]
    public class FeatureResources : Inventory<SolutionDefinition>
    {
        public override void Visit(SolutionDefinition solution, NotificationCollection notifications)
        {
            var allResourceFiles = new List<InternalResourceFile>();
            lock (allResourceFiles)
            {

                // Features without a FeatureDefinition are skipped, because their resource files
                // are reached only through that definition.
                foreach (var resources in from feature in solution.FeatureManifests.Enum()
                                          where feature.FeatureDefinition != null
                                          select feature.FeatureDefinition.InternalResourceFiles)
                {
                    allResourceFiles.AddRange(resources);
                }

                var helper = new ResourcesHelper(allResourceFiles);

                var columns = new List<string>(new[] { "Solution", "Resource Filename", "Feature", "Key" });
                columns.AddRange(helper.GetLocales());

                var columnsArray = columns.ToArray();

                var keys = helper.GetResourceKeys();
                foreach (var key in keys)
                {
                    // Values follow the header order: four fixed cells, then one translation per
                    // locale from the same GetLocales sequence.
                    var values = new List<string>(new[] { key.SolutionName, key.ResourceFilename, key.FeatureName, key.Key });
                    foreach (var locale in helper.GetLocales())
                    {
                        values.Add(key.GetTranslation(locale));
                    }

                    Notify(solution, columnsArray, values.ToArray(), "Resource key added", notifications);
                }

            }
        }
    }
}
