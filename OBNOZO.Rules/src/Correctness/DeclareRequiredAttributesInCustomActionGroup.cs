/*
 * Reports a CustomActionGroup that lacks Location or Title, with one notification per missing
 * attribute that names that attribute. The two checks are independent, so a group missing both
 * gets two notifications.
 */
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Model.Extensions;
using OBNOZO.Sdk.Rules;


namespace OBNOZO.Rules.Correctness
{
    using System;

    [RuleMetadata(typeof (CorrectnessGroup), CheckId = "SPC015801",
        DisplayName = "Declare required attributes in CustomActionGroup",
        Description = "Required attributes 'Location' and 'Title' must be declared in CustomActionGroup.",
        DefaultSeverity = Severity.Error, SharePointVersion = new[] {"12", "14", "15", "16"},
        Message = "Add missing attribute '{0}' to CustomActionGroup '{1}'.",
        Resolution = "Add required attributes 'Location' and 'Title' to CustomActionGroup.")]
    public class DeclareRequiredAttributesInCustomActionGroup : Rule<CustomActionGroupDefinition>
    {
        public override void Visit(CustomActionGroupDefinition target, NotificationCollection notifications)
        {
            // IsNullOrEmpty treats an absent attribute and Location="" alike, while a value made
            // only of spaces passes.
            if (string.IsNullOrEmpty(target.Location))
            {
                String message = String.Format(this.MessageTemplate(), "Location", target.ReadableElementName);
                this.Notify(target, message, notifications, target.GetSuppressMessageInfo());
            }

            if (string.IsNullOrEmpty(target.Title))
            {
                String message = String.Format(this.MessageTemplate(), "Title", target.ReadableElementName);
                this.Notify(target, message, notifications, target.GetSuppressMessageInfo());
            }
        }
    }
}
