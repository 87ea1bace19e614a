/*
 * Reports field definitions whose Name and StaticName attributes both carry values that differ. A
 * missing or empty value on either side ends the check without a finding. The comparison is
 * ordinal and case-sensitive, so Amount and amount count as different. The message shows the
 * field's readable name, followed by both current values.
 */
using System;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Rules;
using OBNOZO.Sdk;

namespace OBNOZO.Rules.BestPractice
{
    /// <summary>
    /// Rule to check if Field have the same value in 'Name' and 'StaticName'.
    /// </summary>
    [RuleMetadata(typeof(BestPracticesGroup),
        CheckId = "SPC055101",
        DisplayName = "Attribute 'Name' and 'StaticName' should have the same value in Field",
        Description = "The value of attribute 'Name' and 'StaticName' should be the same in a Field. " +
        "Otherwise it might lead to confusion when requesting the field via REST, in managed code etc.",
        DefaultSeverity = Severity.Suggestion,
        SharePointVersion = new[] { "12", "14", "15", "16" },
        Message = "Define the same value in attribute 'Name' and 'StaticName' in Field '{0}' (current value of Name: '{1}', current value of StaticName: '{2}').",
        Resolution = "Define the same value in attribute 'Name' and 'StaticName'. " +
        "\r\n<strong>Bad Practice</strong> " +
        "\r\n<code><Elements xmlns=\"http://schemas.microsoft.com/sharepoint/\"> " +
        "\r\n  <Field  " +
        "\r\n    Id=\"{060E50AC-E9C1-4D3C-B1F9-DE0BCAC300F6}\" " +
        "\r\n<b>    Name=\"Amount\" " +
        "\r\n    StaticName=\"AmountField\" " +
        "\r\n</b>    ... /> " +
        "\r\n</Elements></code>" +
        "<strong>Good Practice</strong> " +
        "\r\n<code><Elements xmlns=\"http://schemas.microsoft.com/sharepoint/\"> " +
        "\r\n  <Field  " +
        "\r\n    Id=\"{060E50AC-E9C1-4D3C-B1F9-DE0BCAC300F6}\" " +
        "\r\n<b>    Name=\"Amount\" " +
        "\r\n    StaticName=\"Amount\" " +
        "\r\n</b>    ... /> " +
        "\r\n</Elements></code>",
        Links = new[] { "Field Element (Field)", "http://msdn.microsoft.com/en-us/library/office/aa979575.aspx" }
        )]
    public class DefineSameStaticAndInternalNameInField : Rule<FieldDefinition>
    {
        public override void Visit(FieldDefinition field, NotificationCollection notifications)
        {
            // A field without a Name cannot be compared, so nothing is reported.
            if (string.IsNullOrEmpty(field.Name))
            {
                // Name = null ?! Not possible.
                return;
            }

            // For example, a field with Name Amount and no StaticName passes without a
            // notification.
            if (string.IsNullOrEmpty(field.StaticName))
            {
                // stop, no value given, default is 'Name'.
                return;
            }

            // Name Amount and StaticName AmountField differ, so {1} becomes Amount and {2} becomes
            // AmountField in the message.
            if (field.Name != field.StaticName)
            {
                // -> different values.
                var message = string.Format(this.MessageTemplate(), field.ReadableElementName, field.Name, field.StaticName);
                // As in the AllowDeletion field rule, the notification is anchored at the field's
                // ID attribute, and suppression info is read from the field.
                this.Notify(field, message, notifications, t => t.ID, field.GetSuppressMessageInfo());
            }
        }
    }
}
