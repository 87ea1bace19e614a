/*
 * Lists each AppWeb workflow definition as an eight-cell row of identity, description, the three
 * form URLs and the task list content type ID, then notifies with its readable name.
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
       CheckId = "SPI026211",
       DisplayName = "AppWeb Workflows",
       Description = "Provides information about deployed Workflows to the AppWeb.",
       Message = "Added AppWeb Workflow '{0}' to inventory",
       SharePointVersion = new[] { "15", "16" })]
    public class AppWebWorkflows : Sdk.Inventory.Inventory<AppWebWorkflowDefinition>
    {
        public override void Visit(AppWebWorkflowDefinition target, NotificationCollection notifications)
        {
            // Same columns and order as the general workflow rule, except that CodeBesideAssembly
            // and CodeBesideClass are left out.
            string[] columns = new[] { "Title", "Name", "Id", "Description", "AssociationUrl", "InstantiationUrl", "ModificationUrl", "TaskListContentTypeId" };

            // Every value goes through the not-set helper, so each cell comes from the workflow
            // attribute or the helper's substitute, in header order.
            string[] values = new[] { target.Title.OrNotSetStringIfNull(),
                                      target.Name.OrNotSetStringIfNull(),
                                      target.Id.OrNotSetStringIfNull(),
                                      target.Description.OrNotSetStringIfNull(),
                                      target.AssociationUrl.OrNotSetStringIfNull(),
                                      target.InstantiationUrl.OrNotSetStringIfNull(),
                                      target.ModificationUrl.OrNotSetStringIfNull(),
                                      target.TaskListContentTypeId.OrNotSetStringIfNull() };
            // The message names the workflow by ReadableElementName rather than Title.
            var message = string.Format(this.MessageTemplate(), target.ReadableElementName);

            Notify(target, columns, values, message, notifications);
        }
    }
}
