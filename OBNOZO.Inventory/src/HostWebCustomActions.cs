/*
 * Lists each host-web custom action as a four-cell row of localized title, localized description,
 * rights and ID, with a message naming its title.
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
        CheckId = "SPI025703",
        DisplayName = "HostWeb Custom Actions",
        Description = "Provides information about deployed CustomActions for the HostWeb.",
        Message = "Added HostWeb custom action '{0}' to inventory",
        SharePointVersion = new[] { "15", "16" })]
    public class HostWebCustomActions : Sdk.Inventory.Inventory<HostWebCustomActionDefinition>
    {
        public override void Visit(HostWebCustomActionDefinition customAction, NotificationCollection notifications)
        {
            string[] columns = new[] { "Title", "Description", "Rights", "ID" };

            // Each cell goes through the null helper; unlike the AppWeb custom action rule, this
            // row carries no GroupId or Location.
            string[] values = new[] { customAction.LocalizedTitle.OrEmptyStringIfNull(),
                                      customAction.LocalizedDescription.OrEmptyStringIfNull(),
                                      customAction.Rights.OrEmptyStringIfNull(),
                                      customAction.Id.OrEmptyStringIfNull()
            };
            // The message uses the raw Title, not the localized title in the first cell.
            var message = string.Format(this.MessageTemplate(), customAction.Title);

            Notify(customAction, columns, values, message, notifications);
        }
    }
}
