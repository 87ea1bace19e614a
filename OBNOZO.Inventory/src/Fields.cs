/*
 * Adds one inventory row per field definition with its internal name, localized display name and
 * group, ID, localized description and a hidden flag.
 */
using OBNOZO.Sdk;
using OBNOZO.Sdk.Inventory;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Model.Extensions;

namespace OBNOZO.Inventory
{
    [InventoryMetadata(typeof(FeatureElementsGroup), CheckId = "SPI025101", DisplayName = "Fields", Description = "Provides information about deployed Fields.", Message = "Added field '{0}' to inventory",
		SharePointVersion = new string[] { "12", "14", "15", "16" })]
    public class Fields : OBNOZO.Sdk.Inventory.Inventory<FieldDefinition>
    {
        public override void Visit(FieldDefinition fieldDefinition, NotificationCollection notifications)
        {
            string[] headers = { "Field Name", "Title", "Group", "ID", "Description", "Hidden" };
            // Hidden counts only when HiddenSpecified is set and Hidden.IsTrue() holds; an
            // unspecified Hidden always reports False.
            var hidden = fieldDefinition.HiddenSpecified && fieldDefinition.Hidden.IsTrue();
            string[] content = { fieldDefinition.Name, fieldDefinition.LocalizedDisplayName, fieldDefinition.LocalizedGroup, fieldDefinition.ID, fieldDefinition.LocalizedDescription, hidden.ToString() };
            var message = string.Format(this.MessageTemplate(), fieldDefinition.ReadableElementName);
            this.Notify(fieldDefinition, headers, content, message, notifications);
        }
    }
}
