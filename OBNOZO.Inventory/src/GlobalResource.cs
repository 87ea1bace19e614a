/*
 * Builds the resource-key table for resource files placed at the solution root under Resources,
 * one row per key, with a translation column for every locale found. Matching root files are
 * wrapped as InternalResourceFile and passed to ResourcesHelper, which finds the locales and
 * merges the files. The resulting keys are emitted as rows attached to the solution.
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
    [InventoryMetadata(typeof(ResourcesGroup), CheckId = "SPI080101", DisplayName = "Global Resources", Description = "Provides a list of all defined global resources including the translation for all found locales.", Message = "Added resource usage to inventory", SharePointVersion = new[] { "12", "14", "15", "16" })]
    public class GlobalResource : Inventory<SolutionDefinition>
    {
        public override void Visit(SolutionDefinition solution, NotificationCollection notifications)
        {
            var allResourceFiles = new List<InternalResourceFile>();
            lock (allResourceFiles)
            {


                foreach (var rootFile in solution.RootFiles.Enum())
                {

                    // Both tests are case-sensitive, so a location under "resources" or one ending
                    // in ".RESX" is not included.
                    if (rootFile.Location.StartsWith("Resources") && rootFile.Location.EndsWith(".resx"))
                    {
                        // The solution column is taken from the element name of the root file's
                        // parent.
                        var file = new InternalResourceFile(rootFile.ManifestFile, rootFile.Parent.ReadableElementName, null, false);
                        allResourceFiles.Add(file);
                    }
                }



                var helper = new ResourcesHelper(allResourceFiles);

                var columns = new List<string>(new[] { "Solution", "Resource Filename", "Key" });
                columns.AddRange(helper.GetLocales());

                var columnsArray = columns.ToArray();

                var keys = helper.GetResourceKeys();
                foreach (var key in keys)
                {
                    // Row cells mirror the header: three fixed cells, then one translation per
                    // locale in GetLocales order, with "[key is missing]" where a locale lacks the
                    // key.
                    var values = new List<string>(new[] { key.SolutionName, key.ResourceFilename, key.Key });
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
