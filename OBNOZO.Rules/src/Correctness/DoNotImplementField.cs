/*
 * Flags every Field definition as an informational finding for farms whose customization policy
 * forbids custom fields, issuing one notification per visited field.
 */
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Rules;

namespace OBNOZO.Rules.Correctness
{
    [RuleMetadata(typeof(CustomizationPolicyGroup),
        CheckId = "SPC095101",
        DisplayName = "Do not implement Field",
        Description = "Depending on the customization policy do not implement a Field. ",
        DefaultSeverity = OBNOZO.Sdk.Severity.Informational,
        SharePointVersion = new[] { "12", "14", "15", "16" },
        Remarks = "For customization rules it depends on the specific practices and guidelines of the target farm if the rules are valid or not. Disable the rule if it does not apply in your case.",
        Message = "Do not implement Field '{0}' in {1} '{2}'.",
        Resolution = "",
        Links = new[] { "Column Template or Site Column", "http://msdn.microsoft.com/en-us/library/bb861868(v=office.12).aspx" })]
    public class DoNotImplementField : Rule<FieldDefinition>
    {
        public override void Visit(FieldDefinition field, NotificationCollection notifications)
        {
            // {1} takes the parent's type name and {2} takes its readable name, so one Message
            // template reads correctly whatever kind of element holds the field.
            string message = string.Format(this.MessageTemplate(), field.ReadableElementName, field.GetParentTypeName(), field.GetParentReadableElementName());
            // The selector ignores its parameter and returns the captured field's Name; that field
            // is the same object as the notified target.
            Notify(field, message, notifications, t => field.Name, field.GetSuppressMessageInfo());
        }
    }
}
