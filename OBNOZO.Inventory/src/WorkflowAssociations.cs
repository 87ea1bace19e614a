/*
 * Lists each workflow association as a three-cell row of name, description and ID, with a message
 * built from its readable element name.
 */
using OBNOZO.Inventory.Groups;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Inventory;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Utilities;

namespace OBNOZO.Inventory
{
    [InventoryMetadata(typeof(FeatureElementsGroup),
       CheckId = "SPI026202",
       DisplayName = "Workflow Associations",
       Description = "Provides information about deployed Workflow Associations.",
       Message = "Added Workflow Association '{0}' to inventory",
       SharePointVersion = new[] { "12", "14", "15", "16" })]
    public class WorkflowAssociations : Sdk.Inventory.Inventory<WorkflowAssociationDefinition>
    {
        public override void Visit(WorkflowAssociationDefinition target, NotificationCollection notifications)
        {
            string[] columns = new[] { "Name", "Description", "Id" };

            // Values follow header order; each goes through the not-set helper rather than being
            // passed raw.
            string[] values = new[] { target.Name.OrNotSetStringIfNull(),
                                      target.Description.OrNotSetStringIfNull(),
                                      target.Id.OrNotSetStringIfNull() };
            // A template with more than one placeholder would make string.Format throw
            // FormatException.
            var message = string.Format(this.MessageTemplate(), target.ReadableElementName);

            Notify(target, columns, values, message, notifications);
        }
    }
}
