/*
 * Adds one inventory row per list template definition with its type, name, versioning and
 * root-web-only settings, and the ID of the feature that contains it.
 */
using System;
using System.Collections.Generic;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Inventory;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Model.Extensions;
using OBNOZO.Sdk.Utilities;

namespace OBNOZO.Inventory
{
    [InventoryMetadata(typeof(FeatureElementsGroup), CheckId = "SPI025501", DisplayName = "List Definition", Description = "Provides information about deployed ListDefinitions.", Message = "Added list definition '{0}' to inventory",
                       SharePointVersion = new string[] { "12", "14", "15", "16" })]
    public class ListDefinitions : Inventory<ListTemplateDefinition>
    {
        public override void Visit(ListTemplateDefinition listdefinition, NotificationCollection notifications)
        {
            var headers = new[] { "Type", "Name", "Versioning", "RootWebOnly", "Feature" };
            var featureId = "";
            // The feature ID is filled only when the definition hangs under an
            // ElementManifestReference, taken from that reference's own parent; any other parent
            // leaves the column empty.
            if (listdefinition.Parent is ElementManifestReference)
            {
                featureId = (listdefinition.Parent as ElementManifestReference).Parent.Id;
            }
            // Versioning and RootWebOnly are converted with ToBoolean before printing, so the
            // column shows the converted value, not the raw attribute text.
            var content = new[] { listdefinition.Type.ToString(), listdefinition.Name.OrEmptyStringIfNull(), listdefinition.VersioningEnabled.ToBoolean().ToString(), listdefinition.RootWebOnly.ToBoolean().ToString(), featureId };
            var message = string.Format(this.MessageTemplate(), listdefinition.Name);
            this.Notify(listdefinition, headers, content, message, notifications);
        }
    }
}
