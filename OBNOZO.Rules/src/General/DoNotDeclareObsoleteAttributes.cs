/*
 * Reports every obsolete attribute that is actually declared on a SharePoint element, one
 * notification per declared property. The attribute's value is never checked.
 */
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Rules;
using OBNOZO.Sdk.Model.Extensions;
using System;
using System.Linq;
using Mono.Cecil;

namespace OBNOZO.Rules.General
{
    [RuleMetadata(typeof(CorrectnessGroup), CheckId = "SPC019901"
        , DisplayName = @"Do not declare obsolete attributes"
        , Description =  @"Obsolete attributes should not be declared and should be removed from the code."
        , DefaultSeverity = Severity.Error
        , SharePointVersion = new string[] { "12", "14", "15", "16" }
        , Resolution = @"Remove obsolete attributes from the XML code."
        , Message = @"Do not declare obsolete attribute '{2}' in {0} '{1}'.")]
    public class DoNotDeclareObsoleteAttributes
        : Rule<ObsoleteProperty>
    {
        public override void Visit(ObsoleteProperty target, NotificationCollection notifications)
        {
            // An obsolete attribute that is left out of the XML needs no action, so only declared
            // ones reach the message.
            if (!target.IsDeclared)
            {
                return;
            }
            else
            {
                string message = String.Format(this.MessageTemplate(), target.SharePointElementTypeName, target.SharePointElementDisplayName, target.PropertyName);
                // Unlike the Boolean check, the attribute name appears only inside the message and
                // is not passed to Notify as a separate argument.
                Notify(target.SharePointElement, message, notifications);
            }
        }
    }
}
