/*
 * Reports an error for a field whose ID is set but cannot be parsed as a GUID. The message cites
 * the field's readable name and the offending value.
 */
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Rules;

namespace OBNOZO.Rules.Correctness
{
    [RuleMetadata(typeof(CorrectnessGroup),
        CheckId = "SPC015104",
        DisplayName = "Define Field ID as valid GUID",
        Description = "Field ID must be a valid GUID.",
        DefaultSeverity = Severity.Error,
        SharePointVersion = new[] { "12", "14", "15", "16" },
        Message = "Make ID of field '{0}' a valid GUID (current value '{1}').",
        Resolution = "The Field ID is not a valid GUID.")]
    public class DefineFieldIdAsGUID : Rule<FieldDefinition>
    {
        public override void Visit(FieldDefinition field, NotificationCollection notifications)
        {
            // An absent or empty ID is not reported here; only IDs that are present are checked
            // for their format.
            if (string.IsNullOrEmpty(field.ID))
                return;

            var guid = new System.Guid();
            
            // Guid.TryParse accepts the usual GUID layouts, with or without braces or hyphens, so
            // a value such as 'MyField' fails and is reported at the ID attribute.
            if (!System.Guid.TryParse(field.ID, out guid))
            {
                var message = string.Format(this.MessageTemplate(), field.ReadableElementName, field.ID);
                Notify(field, message, notifications, f => f.ID, field.GetSuppressMessageInfo());
            }
        }
    }
}
