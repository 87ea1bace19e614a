/*
 * Suggests adding AllowDeletion to every field definition that leaves the attribute out. Only the
 * attribute's presence is tested, not its value, so a field that sets AllowDeletion to TRUE is not
 * reported. The severity defaults to Hidden.
 */
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Rules;
using OBNOZO.Sdk;

namespace OBNOZO.Rules.BestPractice
{
    /// <summary>
    /// Rule to check if Field have an AllowDeletion attribute set to FALSE to prevent deletion of the
    /// field by the user or administrator.
    /// </summary>
    [RuleMetadata(typeof(BestPracticesGroup),
        CheckId = "SPC055102",
        DisplayName = "Consider setting attibute 'AllowDeletion' to FALSE in Field to prevent deletion by users",
        Description = "Setting the attribute 'AllowDeletion' to FALSE prevents unintended deletion of a Field by the user or administrator.",
        DefaultSeverity = Severity.Hidden,
        SharePointVersion = new[] { "12", "14", "15", "16" },
        Message = "Consider setting the attribute 'AllowDeletion' in Field '{0}' and set the value to FALSE.",
        Resolution = "Add the attribute 'AllowDeletion' with value FALSE to the Field. " +
        "\r\n<strong>Good Practice</strong> " +
        "\r\n<code><Elements xmlns=\"http://schemas.microsoft.com/sharepoint/\"> " +
        "\r\n  <Field  " +
        "\r\n    Id=\"{060E50AC-E9C1-4D3C-B1F9-DE0BCAC300F6}\" " +
        "\r\n    Name=\"Amount\" " +
        "\r\n<b>    AllowDeletion=\"FALSE\" " +
        "\r\n</b>    ... /> " +
        "\r\n</Elements></code>",
        Links = new[] { "Field Element (Field)", "http://msdn.microsoft.com/en-us/library/office/aa979575.aspx" }
        )]
    public class ConsiderAllowDeletionInField : Rule<FieldDefinition>
    {
        public override void Visit(FieldDefinition field, NotificationCollection notifications)
        {
            // AllowDeletionSpecified is false only when the attribute is absent from the field
            // element.
            if (!field.AllowDeletionSpecified)
            {
                var message = string.Format(this.MessageTemplate(), field.ReadableElementName);
                // The selector anchors the notification at the field's ID attribute, because the
                // absent attribute has no position in the file. Suppression info is read from the
                // field.
                this.Notify(field, message, notifications, t => t.ID, field.GetSuppressMessageInfo());
            }
        }
    }
}
