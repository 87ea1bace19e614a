/*
 * Reports each declared Boolean attribute whose value is neither TRUE nor FALSE in the TRUEFALSE
 * enumeration. The message is built from the element's type name, the element's display name and
 * the attribute name.
 */
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Rules;
using OBNOZO.Sdk.Model.Extensions;
using System;
using Mono.Cecil;

namespace OBNOZO.Rules.General
{
    [RuleMetadata(typeof(CorrectnessGroup), CheckId = "SPC019902"
        , DisplayName = @"Define Boolean attributes in upper case"
        , Description =  @"Boolean attributes should be define in upper case letters (TRUE or FALSE)."
        , DefaultSeverity = Severity.Error
        , SharePointVersion = new string[] { "12", "14", "15", "16" }
        , Resolution = @"Change Boolean attributes to either 'TRUE' or 'FALSE'. Do not use 'True'/'False' or 'true'/'false'."
        , Message = @"Define Boolean attribute '{2}' in {0} '{1}' upper case (TRUE or FALSE).")]
    public class DefineBooleanAttributesInUpperCase
        : Rule<OBNOZO.Sdk.Model.BooleanProperty>
    {
        // Runs once per Boolean property. An attribute that is not declared at all is skipped,
        // because this rule only judges how a value is written.
        public override void Visit(OBNOZO.Sdk.Model.BooleanProperty target, NotificationCollection notifications)
        {
            // Any exception thrown while checking or notifying is caught and discarded, so that
            // property then yields no notification.
            try
            {
                if (!target.IsDeclared)
                {
                    return;
                }
                else if (target.PropertyValue == TRUEFALSE.TRUE)
                {
                    return;
                }
                else if (target.PropertyValue == TRUEFALSE.FALSE)
                {
                    return;
                }
                else
                {
                    // Placeholders map as {0} element type name, {1} element display name and {2}
                    // attribute name. The attribute name is also passed to Notify.
                    string message = String.Format(this.MessageTemplate(), target.SharePointElementTypeName, target.SharePointElementDisplayName, target.PropertyName);
                    Notify(target.SharePointElement, message, notifications, target.PropertyName);
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
