/*
 * Reports a field whose DisplayName is longer than 255 characters, naming the field by its ID in
 * the message.
 */
namespace OBNOZO.Rules.Correctness
{
    using OBNOZO.Sdk;
    using OBNOZO.Sdk.Model;
    using OBNOZO.Sdk.Rules;
    using OBNOZO.Sdk.Rules.Correctness;

    [RuleMetadata(
        typeof(CorrectnessGroup), 
        CheckId = "SPC015106",
        DisplayName = "Define Field DisplayName with max. 255 characters",
        Description = "The DisplayName of a Field is limited to 255 characters.", 
        SharePointVersion = new[] { "12", "14", "15", "16" },
        DefaultSeverity = Severity.CriticalWarning,
        Message = "DisplayName of Field '{0}' exceeds 255 characters.",
        Resolution = "The DisplayName of Field cannot exceed the limit of 255 characters. Reduce the number of characters to meet the requirement.")]
    public class DefineDisplayNameInFieldWithMax255Characters : Rule<FieldDefinition>
    {
        #region Override Methods

        public override void Visit(FieldDefinition target, NotificationCollection notifications)
        {
            if(!string.IsNullOrEmpty(target.DisplayName))
            {
                // Length counts UTF-16 code units, so exactly 255 passes and 256 is reported; a
                // character stored as a surrogate pair counts as two.
                if (target.DisplayName.Length > 255)
                {
                    // The field is identified by its ID attribute rather than its readable element
                    // name.
                    var message = string.Format(this.MessageTemplate(), target.ID);
                    this.Notify(target, message, notifications, t => t.DisplayName, target.GetSuppressMessageInfo());
                }
            }
        }

        #endregion
    }
}
