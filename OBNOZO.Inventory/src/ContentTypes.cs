/*
 * Adds one inventory row per content type with its localized name, description and group, its ID
 * and a hidden flag. The log message uses the content type's readable element name.
 */
using System;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Inventory;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Model.Extensions;
using OBNOZO.Sdk.Utilities;

namespace OBNOZO.Inventory
{
    [InventoryMetadata(typeof(FeatureElementsGroup), CheckId = "SPI025201", DisplayName = "Content Types", Description = "Provides information about deployed ContentTypes.", Message = "Added content type '{0}' to inventory",
        SharePointVersion = new string[] { "12", "14", "15", "16" })]
    public class ContentTypes : OBNOZO.Sdk.Inventory.Inventory<ContentTypeDefinition>
    {
        public override void Visit(ContentTypeDefinition contenttype, NotificationCollection notifications)
        {
            var headers = new[] { "Content Type Name", "Description", "Group", "ID", "Hidden" };
            bool hidden = false;
            // The flag is set only when Hidden is both specified and true; otherwise the row shows
            // False.
            if (contenttype.HiddenSpecified && contenttype.Hidden.IsTrue())
            {
                hidden = true;
            }
            var content = new[] { contenttype.LocalizedName.OrEmptyStringIfNull(), contenttype.LocalizedDescription.OrEmptyStringIfNull(), contenttype.LocalizedGroup.OrEmptyStringIfNull(), contenttype.ID, hidden.ToString() };
            var message = string.Format(this.MessageTemplate(), contenttype.ReadableElementName);
            this.Notify(contenttype, headers, content, message, notifications);
        }
    }
}
