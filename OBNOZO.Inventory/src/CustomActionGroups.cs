/*
 * Adds one inventory row per custom action group with its localized title and description,
 * location and ID. The log message is built from the group's raw Title.
 */
using System;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Inventory;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Model.Extensions;
using OBNOZO.Sdk.Utilities;

namespace OBNOZO.Inventory
{
    [InventoryMetadata(typeof(FeatureElementsGroup), CheckId = "SPI025801", DisplayName = "Custom Action Groups", Description = "Provides information about deployed CustomActionGroups.", Message = "Added custom action group '{0}' to inventory",
        SharePointVersion = new string[] { "12", "14", "15", "16" })]

    public class CustomActionGroups : OBNOZO.Sdk.Inventory.Inventory<CustomActionGroupDefinition>
    {
        public override void Visit(CustomActionGroupDefinition customActionGroup, NotificationCollection notifications)
        {
            var headers = new[] { "Title", "Description", "Location", "ID" };
            // Every column value goes through OrEmptyStringIfNull, unlike the Title used for the
            // message below.
            var content = new[] { customActionGroup.LocalizedTitle.OrEmptyStringIfNull(), customActionGroup.LocalizedDescription.OrEmptyStringIfNull(), customActionGroup.Location.OrEmptyStringIfNull(), customActionGroup.Id.OrEmptyStringIfNull() };
            var message = string.Format(this.MessageTemplate(), customActionGroup.Title);
            this.Notify(customActionGroup, headers, content, message, notifications);
        }
    }
}
