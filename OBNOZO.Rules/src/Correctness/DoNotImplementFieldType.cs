/*
 * Reports every custom FieldType in a solution as an informational finding for farms whose
 * customization policy forbids custom field types. Each visited field type yields exactly one
 * notification, and nothing about it is checked first.
 */
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Rules;

namespace OBNOZO.Rules.Correctness
{
    [RuleMetadata(typeof(CustomizationPolicyGroup),
        CheckId = "SPC092201",
        DisplayName = "Do not implement FieldType",
        Description = "Depending on the customization policy do not implement a custom FieldType.",
        DefaultSeverity = OBNOZO.Sdk.Severity.Informational,
        SharePointVersion = new[] { "12", "14", "15", "16" },
        Remarks = "For customization rules it depends on the specific practices and guidelines of the target farm if the rules are valid or not. Disable the rule if it does not apply in your case.",
        Message = "Do not implement FieldType '{0}'.",
        Resolution = "",
        Links = new[] { "Field Type", "http://msdn.microsoft.com/en-us/library/bb862128(v=office.12).aspx" })]
    public class DoNotImplementFieldType : Rule<FieldTypesFieldType>
    {
        public override void Visit(FieldTypesFieldType target, NotificationCollection notifications)
        {
            // Only placeholder {0} of the Message is used, filled with the field type's readable
            // name; unlike the Field and ContentType rules, no parent is named.
            string message = string.Format(this.MessageTemplate(), target.ReadableElementName);
            Notify(target, message, notifications, target.GetSuppressMessageInfo());
        }
    }
}
