/*
 * Reports a CustomActionGroup whose Description attribute is null or empty. Any non-empty value
 * passes.
 */
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Rules;
using System;

namespace OBNOZO.Rules.Design {
    /// <summary>
    /// Check that attribute 'Description' in CustomActionGroup is not empty (SPC045801).
    /// </summary>
    [RuleMetadata(typeof(DesignGroup)
        , CheckId = "SPC045801"
        , DisplayName = "Declare attribute 'Description' in CustomActionGroup"
        , Description = "CustomActionGroup should define attribute Description."
        , DefaultSeverity = Severity.Warning
        , SharePointVersion = new string[] { "12", "14", "15", "16" }
        , Message = "Add attribute 'Description' to CustomActionGroup '{0}'."
        , Resolution = "A CustomActionGroup should define the attribute 'Description'. Although the attribute is optional, it should specify a longer description that is exposed as a sub-description for the action group."
     )]
    public class DeclareDescriptionInCustomActionGroup : Rule<CustomActionGroupDefinition>
    {
        public override void Visit(CustomActionGroupDefinition target, NotificationCollection notifications)
        {
            // A whitespace-only Description is neither null nor empty and therefore passes this
            // check.
            if (string.IsNullOrEmpty(target.Description))
            {
                // The group is named in the message by its Id attribute, not by
                // ReadableElementName as in the other checks. A group without an Id therefore
                // shows an empty name, since String.Format renders a null argument as empty.
                String message = string.Format(this.MessageTemplate(), target.Id);
                this.Notify(target, message, notifications, target.GetSuppressMessageInfo());
            }
        }
    }
}
