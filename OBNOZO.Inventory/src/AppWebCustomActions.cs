/*
 * Lists each AppWeb custom action as a six-cell row of localized title and description, group ID,
 * location, rights and ID, plus a message naming its title.
 */
using OBNOZO.Inventory.Groups;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Inventory;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Model.Apps;
using OBNOZO.Sdk.Utilities;

namespace OBNOZO.Inventory
{
    [InventoryMetadata(typeof(FeatureElementsGroup),
        CheckId = "SPI025702",
        DisplayName = "AppWeb Custom Actions",
        Description = "Provides information about deployed CustomActions for the AppWeb.",
        Message = "Added AppWeb custom action '{0}' to inventory",
        SharePointVersion = new[] { "15", "16" })]
    public class AppWebCustomActions : Sdk.Inventory.Inventory<AppWebCustomActionDefinition>
    {
        public override void Visit(AppWebCustomActionDefinition customAction, NotificationCollection notifications)
        {
            // Headers and values are index-aligned; this row has GroupId and Location columns that
            // the host-web custom action rule leaves out.
            string[] columns = new[] { "Title", "Description", "GroupId", "Location", "Rights", "ID" };

            string[] values = new[] { customAction.LocalizedTitle.OrEmptyStringIfNull(),
                                      customAction.LocalizedDescription.OrEmptyStringIfNull(),
                                      customAction.GroupId.OrEmptyStringIfNull(),
                                      customAction.Location.OrEmptyStringIfNull(),
                                      customAction.Rights.OrEmptyStringIfNull(),
                                      customAction.Id.OrEmptyStringIfNull()
            };
            // Raw Title, not LocalizedTitle, fills the message, and a null Title becomes an empty
            // string in it.
            var message = string.Format(this.MessageTemplate(), customAction.Title);

            Notify(customAction, columns, values, message, notifications);
        }
    }
}
