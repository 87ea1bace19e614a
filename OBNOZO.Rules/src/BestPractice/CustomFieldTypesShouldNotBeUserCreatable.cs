/*
 * Reports custom field type definitions that users can create in the UI. Visit runs once per
 * FieldType element and raises one notification naming the field type, unless UserCreatable is
 * explicitly given and not true.
 */
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Model.Extensions;
using OBNOZO.Sdk.Rules;

namespace OBNOZO.Rules.BestPractice
{
    [RuleMetadata(
        typeof(BestPracticesGroup), 
        CheckId = "SPC052201",
        DisplayName="Custom field types should not be user creatable",
        Description = "Custom field types should not be user creatable because in this case they are visible in the complete farm which may not be the intention.",
        DefaultSeverity = Severity.Information, 
        SharePointVersion = new[] { "12", "14", "15", "16" },
        Message="Set property 'UserCreatable' in field type '{0}' to 'FALSE'",
        Resolution = "Set the property 'UserCreatable' to 'FALSE' in a custom field type. In shared SharePoint environments custom field types should " +
                     "not be user creatable unless cration of fields through the web frontend is required in all site collections where the " +
                     "solution is deployed.")]
    public class CustomFieldTypesShouldNotBeUserCreatable : Rule<FieldTypesFieldType>
    {
        public override void Visit(FieldTypesFieldType fieldType, NotificationCollection notifications)
        {
            // An omitted UserCreatable counts as a violation. Only an explicitly specified value
            // for which IsTrue returns false passes.
            if (!fieldType.UserCreatableIsSpecified || fieldType.UserCreatable.IsTrue())
            {
                // The readable element name fills the single placeholder of the message.
                var message = string.Format(this.MessageTemplate(), fieldType.ReadableElementName);
                this.Notify(fieldType, message, notifications, fieldType.GetSuppressMessageInfo());
            }
        }
    }
}
