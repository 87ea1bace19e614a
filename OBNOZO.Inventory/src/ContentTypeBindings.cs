/*
 * Reports each content type binding the scan visits as a three-cell row of content type ID, target
 * list URL and root-web-only flag.
 */
using OBNOZO.Inventory.Groups;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Inventory;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Utilities;

namespace OBNOZO.Inventory
{
    [InventoryMetadata(typeof(FeatureElementsGroup),
        CheckId = "SPI025601",
        DisplayName = "Content Type Bindings",
        Description = "Provides information about deployed ContentTypeBindings.",
        Message = "Added content type binding '{0}' to inventory",
        SharePointVersion = new[] { "12", "14", "15", "16" })]
    public class ContentTypeBindings : Sdk.Inventory.Inventory<ContentTypeBindingDefinition>
    {
        public override void Visit(ContentTypeBindingDefinition contenttype, NotificationCollection notifications)
        {
            string[] columns = new[] { "Content Type Id", "List Url", "RootWebOnly" };

            // RootWebOnly has a separate Specified flag, so the literal "[Not set]" tells an
            // absent attribute apart from an explicit value, whose ToString text is shown instead.
            string[] values = new[] { contenttype.ContentTypeId.OrNotSetStringIfNull(),
                                      contenttype.ListUrl.OrNotSetStringIfNull(),
                                      contenttype.RootWebOnlySpecified ? contenttype.RootWebOnly.ToString() : "[Not set]" };
            // string.Format throws if the template holds a placeholder beyond {0}.
            var message = string.Format(this.MessageTemplate(), contenttype.ReadableElementName);

            Notify(contenttype, columns, values, message, notifications);
        }
    }
}
