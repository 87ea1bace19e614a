/*
 * Lists each AppWeb list template as a row with its type, name, versioning and root-web-only flags
 * and the ID of its owning feature.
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
       CheckId = "SPI025502",
       DisplayName = "AppWeb List Definition",
       Description = "Provides information about deployed ListDefinitions for the AppWeb.",
       Message = "Added AppWeb list definition '{0}' to inventory",
       SharePointVersion = new[] { "12", "14", "15", "16" })]
    public class AppWebListDefinition : Sdk.Inventory.Inventory<AppWebListTemplateDefinition>
    {
        public override void Visit(AppWebListTemplateDefinition listdefinition, NotificationCollection notifications)
        {
            string[] columns = new[] { "Type", "Name", "Versioning", "RootWebOnly", "Feature" };

            // Stays empty unless the template sits directly under an element manifest reference;
            // then that reference's parent Id fills the Feature column.
            string featureId = "";
            if (listdefinition.Parent is ElementManifestReference)
            {
                featureId = (listdefinition.Parent as ElementManifestReference).Parent.Id;
            }

            // Cell order must match the five headers; both flags go through ToBoolean before
            // printing.
            string[] values = new[] {
                listdefinition.Type.ToString(),
                listdefinition.Name.OrEmptyStringIfNull(),
                listdefinition.VersioningEnabled.ToBoolean().ToString(),
                listdefinition.RootWebOnly.ToBoolean().ToString(),
                featureId };
            // Uses the raw Name, which formats as empty when null, unlike the helper-guarded
            // second cell.
            var message = string.Format(this.MessageTemplate(), listdefinition.Name);

            Notify(listdefinition, columns, values, message, notifications);
        }
    }
}
