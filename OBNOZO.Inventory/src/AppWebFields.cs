/*
 * Turns each AppWeb field definition the scan visits into one inventory row of six cells, plus a
 * message naming the field, and hands both to Notify.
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
        CheckId = "SPI025102",
        DisplayName = "AppWeb Fields",
        Description = "Provides information about deployed Fields for the AppWeb.",
        Message = "Added AppWeb field '{0}' to inventory",
        SharePointVersion = new[] { "15", "16" })]
    public class AppWebFields : Sdk.Inventory.Inventory<AppWebFieldDefinition>
    {
        public override void Visit(AppWebFieldDefinition fieldDefinition, NotificationCollection notifications)
        {
            // Column headers and cell values are matched by index, so reordering or adding an
            // entry in one array needs the same change in the other.
            string[] columns = new[] { "Field Name", "Title", "Group", "ID", "Description", "Hidden" };

            // Hidden counts only when it is explicitly specified and true; an unspecified
            // attribute is reported as "False", not as unset.
            bool fieldIsHidden = fieldDefinition.HiddenSpecified && fieldDefinition.Hidden.IsTrue();

            string[] values = new[]
                    {
                        fieldDefinition.Name,
                        fieldDefinition.LocalizedDisplayName,
                        fieldDefinition.LocalizedGroup,
                        fieldDefinition.ID,
                        fieldDefinition.LocalizedDescription,
                        fieldIsHidden.ToString()
                    };

            var message = string.Format(this.MessageTemplate(), fieldDefinition.ReadableElementName);

            Notify(fieldDefinition, columns, values, message, notifications);
        }
    }
}
