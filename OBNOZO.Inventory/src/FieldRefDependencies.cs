/*
 * Collects the field references declared inside content types across all features of a solution.
 * It reports each one that matches a field in the known SharePoint configuration, at most once per
 * field ID. Control runs from feature manifests through element manifests and their element
 * definitions down to content types and their FieldRef items. Each ID is then looked up with an
 * XPath query, and the query's result becomes the row values.
 */
using OBNOZO.Sdk;
using OBNOZO.Sdk.Inventory;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Model.Extensions;
using OBNOZO.Sdk.Utilities;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.XPath;

namespace OBNOZO.Inventory
{
    [InventoryMetadata(typeof(SharePointDependenciesGroup), CheckId = "SPI040104", DisplayName = "Field Dependencies", Description = "Lists all referenced SharePoint Fields.", Message = "Added SharePoint Field dependency ", SharePointVersion = new[] { "12", "14", "15", "16" })]
    public class FieldRefDependencies : Inventory<SolutionDefinition>
    {
        public override void Visit(SolutionDefinition solution, NotificationCollection notifications)
        {
            string[] columns = {"ID", "DisplayName", "Description", "Group"};

            // An ID is recorded only after a successful lookup, so an ID with no known match is
            // queried again each time it reappears.
            var processedDependencyIDs = new List<string>();

            // get all items because we need the reference ID

            foreach(var fieldRef in solution.FeatureManifests.Enum()
                .Where(feature => feature.FeatureDefinition != null)
                .SelectMany(feature => feature.FeatureDefinition.ElementManifests.OrDefault(new ElementManifestReferences()).Items.Enum())
                .Where(t => t.ElementDefinitions != null)
                .Where(t => t.ElementDefinitions.Items != null)
                .SelectMany(t => t.ElementDefinitions.Items)
                .Where(t => t != null)
                .Where(t => t.GetType() == typeof (ContentTypeDefinition))
                .Cast<ContentTypeDefinition>()
                .Where(ct => ct.FieldRefs != null)
                .Where(ct => ct.FieldRefs.Items != null)
                .SelectMany(ct => ct.FieldRefs.Items.Enum().Where(item => item is FieldRefInCTDefinition))
                .Cast<FieldRefInCTDefinition>())
            {
                if (!processedDependencyIDs.Contains(fieldRef.ID, StringComparer.OrdinalIgnoreCase))
                {
                    // The translate call lowercases the configuration's @ID before comparing,
                    // because XPath 1.0 has no lower-case function. fieldRef.ID is lowercased before
                    // it is inserted into the query. A null result means no known field matched, and no row
                    // is added.
                    var sharePointDependency = SharePointDependencyHelper.FindKnownElementName(String.Format("/SharePointConfiguration/Fields/Field[translate(@ID, 'ABCDEFGHIJKLMNOPQRSTUVWXYZ', 'abcdefghijklmnopqrstuvwxyz')='{0}']", (fieldRef.ID ?? String.Empty).ToLowerInvariant()), columns);

                    if (sharePointDependency != null)
                    {
                        processedDependencyIDs.Add(fieldRef.ID);

                        string message = this.MessageTemplate();

                        Notify(fieldRef, columns, sharePointDependency, message, notifications);
                    }

                }
            }
        }
    }
}
