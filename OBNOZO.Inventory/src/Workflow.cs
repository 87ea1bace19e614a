/*
 * Lists each workflow definition as a ten-cell row covering identity, description, code-beside
 * assembly and class, the association, instantiation and modification form URLs, and the task list
 * content type ID.
 */
using OBNOZO.Inventory.Groups;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Inventory;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Utilities;

namespace OBNOZO.Inventory
{
    [InventoryMetadata(typeof(FeatureElementsGroup),
       CheckId = "SPI026201",
       DisplayName = "Workflows",
       Description = "Provides information about deployed Workflows.",
       Message = "Added Workflow '{0}' to inventory",
       SharePointVersion = new[] { "12", "14", "15", "16" })]
    public class Workflow : Sdk.Inventory.Inventory<WorkflowDefinition>
    {
        public override void Visit(WorkflowDefinition target, NotificationCollection notifications)
        {
            // Ten headers, ten values: a column added here needs its value at the same index
            // below, or cells shift under the wrong headers.
            string[] columns = new[] { "Title", "Name", "Id", "Description", "CodeBesideAssembly", "CodeBesideClass", "AssociationUrl", "InstantiationUrl", "ModificationUrl", "TaskListContentTypeId" };

            // Unlike the AppWeb workflow row, this one includes CodeBesideAssembly and
            // CodeBesideClass; every value uses the not-set helper.
            string[] values = new[] { target.Title.OrNotSetStringIfNull(),
                                      target.Name.OrNotSetStringIfNull(),
                                      target.Id.OrNotSetStringIfNull(),
                                      target.Description.OrNotSetStringIfNull(),
                                      target.CodeBesideAssembly.OrNotSetStringIfNull(),
                                      target.CodeBesideClass.OrNotSetStringIfNull(),
                                      target.AssociationUrl.OrNotSetStringIfNull(),
                                      target.InstantiationUrl.OrNotSetStringIfNull(),
                                      target.ModificationUrl.OrNotSetStringIfNull(),
                                      target.TaskListContentTypeId.OrNotSetStringIfNull() };
            // The message names the workflow by ReadableElementName, not Title.
            var message = string.Format(this.MessageTemplate(), target.ReadableElementName);

            Notify(target, columns, values, message, notifications);
        }
    }
}
