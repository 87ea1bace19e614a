/*
 * Lists each AppWeb content type as a row with its localized name, description, group, ID and
 * hidden state, plus a message naming it.
 */
using OBNOZO.Inventory.Groups;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Inventory;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Model.Apps;
using OBNOZO.Sdk.SPAddins.Extensions;
using OBNOZO.Sdk.Utilities;

namespace OBNOZO.Inventory
{
    [InventoryMetadata(typeof(FeatureElementsGroup),
       CheckId = "SPI025202",
       DisplayName = "AppWeb Content Types",
       Description = "Provides information about deployed ContentTypes for the AppWeb.",
       Message = "Added AppWeb content type '{0}' to inventory",
       SharePointVersion = new[] { "15", "16" })]
    public class AppWebContentTypes : Sdk.Inventory.Inventory<AppWebContentTypeDefinition>
    {
        public override void Visit(AppWebContentTypeDefinition contenttype, NotificationCollection notifications)
        {
            string[] columns = new[] { "Content Type Name", "Description", "Group", "ID", "Hidden" };

            // Starts false so that both an unspecified Hidden attribute and an explicit false
            // report "False"; only a specified, true value flips it.
            bool contenttypeIsHidden = false;
            if (contenttype.HiddenSpecified && contenttype.Hidden.IsTrue())
            {
                contenttypeIsHidden = true;
            }

            // The localized texts pass through the null helper, but ID is passed unchanged and may
            // be null.
            string[] values = new[] { contenttype.LocalizedName.OrEmptyStringIfNull(),
                                      contenttype.LocalizedDescription.OrEmptyStringIfNull(),
                                      contenttype.LocalizedGroup.OrEmptyStringIfNull(),
                                      contenttype.ID,
                                      contenttypeIsHidden.ToString() };
            // The message uses ReadableElementName, not the localized name shown in the row.
            var message = string.Format(this.MessageTemplate(), contenttype.ReadableElementName);

            Notify(contenttype, columns, values, message, notifications);
        }
    }
}
