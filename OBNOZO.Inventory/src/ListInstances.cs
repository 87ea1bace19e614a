/*
 * Adds one inventory row per list instance with its localized title and description, template
 * type, feature ID, and root-web-only and hidden settings. The log message uses the instance's raw
 * Title.
 */
using System.Collections.Generic;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Inventory;
using OBNOZO.Sdk.Model.Extensions;
using OBNOZO.Sdk.Utilities;

namespace OBNOZO.Inventory
{
    [InventoryMetadata(typeof(FeatureElementsGroup), CheckId = "SPI025401", DisplayName = "List Instance", Description = "Provides information about deployed ListInstances.", Message = "Added list instance '{0}' to inventory",
                       SharePointVersion = new string[] { "12", "14", "15", "16" })]
    public class ListInstances : Inventory<ListInstanceDefinition>
    {
        public override void Visit(ListInstanceDefinition listInstance, NotificationCollection notifications)
        {
            var headers = new[] { "Title", "Description", "Template", "FeatureId", "RootWebOnly", "Hidden" };
            // TemplateType is printed through ToString, and the two flags through ToBoolean, so
            // they never go through OrEmptyStringIfNull.
            var content = new[] { listInstance.LocalizedTitle.OrEmptyStringIfNull(), listInstance.LocalizedDescription.OrEmptyStringIfNull(), listInstance.TemplateType.ToString(), listInstance.FeatureId.OrEmptyStringIfNull(), listInstance.RootWebOnly.ToBoolean().ToString(), listInstance.Hidden.ToBoolean().ToString() };
            var message = string.Format(this.MessageTemplate(), listInstance.Title);
            this.Notify(listInstance, headers, content, message, notifications);
        }
    }
}
