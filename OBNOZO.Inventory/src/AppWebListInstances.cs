/*
 * Lists each AppWeb list instance as a six-cell row of title, description, template type, feature
 * ID and two flags, then notifies with the instance title.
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
        CheckId = "SPI025402",
        DisplayName = "AppWeb List Instance",
        Description = "Provides information about deployed ListInstances for the AppWeb.",
        Message = "Added AppWeb list instance '{0}' to inventory",
        SharePointVersion = new[] { "15", "16" })]
    public class AppWebListInstances : Sdk.Inventory.Inventory<AppWebListInstanceDefinition>
    {
        public override void Visit(AppWebListInstanceDefinition listInstance, NotificationCollection notifications)
        {
            string[] columns = new[] { "Title", "Description", "Template", "FeatureId", "RootWebOnly", "Hidden" };
           
            // RootWebOnly and Hidden go through ToBoolean before ToString, so those cells show the
            // converted value rather than the raw attribute; TemplateType is printed through its
            // own ToString.
            string[] values = new[] { listInstance.LocalizedTitle.OrEmptyStringIfNull(),
                                      listInstance.LocalizedDescription.OrEmptyStringIfNull(),
                                      listInstance.TemplateType.ToString(),
                                      listInstance.FeatureId.OrEmptyStringIfNull(),
                                      listInstance.RootWebOnly.ToBoolean().ToString(),
                                      listInstance.Hidden.ToBoolean().ToString()
            };
            // The message takes the raw Title rather than LocalizedTitle, so it can differ from
            // the first cell; a null Title formats as empty.
            var message = string.Format(this.MessageTemplate(), listInstance.Title);

            Notify(listInstance, columns, values, message, notifications);
        }
    }
}
