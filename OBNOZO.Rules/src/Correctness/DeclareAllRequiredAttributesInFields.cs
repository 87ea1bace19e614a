/*
 * Reports fields that lack required attributes, with one notification per missing attribute. Name
 * is checked on every field visited. ID and Type are checked only when the field's parent is an
 * ElementManifestReference, so fields with any other parent need only a Name. A field from an
 * element manifest that lacks all three attributes produces three separate notifications.
 */
namespace OBNOZO.Rules.Correctness
{
    using System;

    using OBNOZO.Sdk;
    using OBNOZO.Sdk.Model;
    using OBNOZO.Sdk.Rules;
    using OBNOZO.Sdk.Rules.Correctness;

    [RuleMetadata(
        typeof(CorrectnessGroup), 
        CheckId = "SPC015105",
        DisplayName = "Declare required attributes in Field",
        Description = "Required attributes ID, Name and Type must be declared in Field.", 
        SharePointVersion = new[] { "12", "14", "15", "16" },
        DefaultSeverity = Severity.Warning,
        Message = "Add missing attribute '{0}' to field '{1}'.", 
        Remarks =
            "According to MSDN the attribute 'Required' is also required. Reality shows that SharePoint does not expect the attribute. Therefore OBNOZO does not require the attribute.",
        Resolution =
            "Add missing required attribute to a Field. See sample below: " + "\r\n" +
            "<code><Elements xmlns=\"http://schemas.microsoft.com/sharepoint/\"> " + "\r\n" +
            "   ... " + "\r\n" +
            "   <Field  " + "\r\n" +
            "      ID=\"{060e50ac-e9c1-4d3c-b1f9-de0bcac300f6}\" " + "\r\n" +
            "      Name=\"Amount\" " + "\r\n" +
            "      DisplayName=\"Amount\" " + "\r\n" +
            "      Type=\"Currency\" " + "\r\n" +
            "      Decimals=\"2\" " + "\r\n" +
            "      Min=\"0\" " + "\r\n" +
            "      Required=\"FALSE\" " + "\r\n" +
            "      Group=\"Financial Columns\" /> " + "\r\n" +
            "   ... " + "\r\n" +
            "</Elements></code> " + "\r\n")]
    public class DeclareAllRequiredAttributesInFields : Rule<FieldDefinition>
    {
        #region Override Methods

        public override void Visit(FieldDefinition field, NotificationCollection notifications)
        {
            // check all referenced Fields for required attributes
            if (string.IsNullOrEmpty(field.Name))
            {
                // The attribute name fills '{0}' and the field's readable name fills '{1}', giving
                // for example "Add missing attribute 'Name' to field ...".
                var message = string.Format(this.MessageTemplate(), "Name", field.ReadableElementName);
                this.Notify(field, message, notifications, f => f.ID, field.GetSuppressMessageInfo());
            }

            // check all fields in Elements.xml for required attributes
            if (field.Parent is ElementManifestReference)
            {
                // Reached only for fields whose parent is an ElementManifestReference; for every
                // other parent the ID and Type checks are skipped entirely.
                if (string.IsNullOrEmpty(field.ID))
                {
                    var message = string.Format(this.MessageTemplate(), "ID", field.ReadableElementName);
                    this.Notify(field, message, notifications, f => f.Name, field.GetSuppressMessageInfo());
                }

                // Type is tested independently of ID, with no early return between them, so a
                // manifest field missing both gets two notifications.
                if (string.IsNullOrEmpty(field.Type))
                {
                    var message = string.Format(this.MessageTemplate(), "Type", field.ReadableElementName);
                    this.Notify(field, message, notifications, f => f.ID, field.GetSuppressMessageInfo());
                }
            }
        }

        #endregion
    }
}
