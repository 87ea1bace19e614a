/*
 * Reports AppWeb content type bindings the same way as the general binding rule, with the same
 * three columns, but against the AppWeb binding model and under its own check ID.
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
        CheckId = "SPI025611",
        DisplayName = "AppWeb Content Type Bindings",
        Description = "Provides information about deployed AppWeb ContentTypeBindings.",
        Message = "Added AppWeb content type binding '{0}' to inventory",
         SharePointVersion = new[] { "15", "16" })]
    public class AppWebContentTypeBindings : Sdk.Inventory.Inventory<AppWebContentTypeBindingDefinition>
    {
        public override void Visit(AppWebContentTypeBindingDefinition contenttype, NotificationCollection notifications)
        {
            string[] columns = new[] { "Content Type Id", "List Url", "RootWebOnly" };

            // When RootWebOnlySpecified is false the cell reads "[Not set]" instead of whatever
            // RootWebOnly holds, which would otherwise look like an explicit setting.
            string[] values = new[] { contenttype.ContentTypeId.OrNotSetStringIfNull(),
                                      contenttype.ListUrl.OrNotSetStringIfNull(),
                                      contenttype.RootWebOnlySpecified ? contenttype.RootWebOnly.ToString() : "[Not set]" };
            // A null element name is formatted as an empty string.
            var message = string.Format(this.MessageTemplate(), contenttype.ReadableElementName);

            Notify(contenttype, columns, values, message, notifications);
        }
    }
}
