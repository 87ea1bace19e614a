/*
 * Flags a RemoveFieldRef whose ID attribute is missing or empty. Visit formats the message with
 * the literal "ID" and the element's readable name, then anchors the single notification on the ID
 * property. The ignored-attribute rule for RemoveFieldRef handles every other attribute on the
 * same element.
 */
using System;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Rules;

namespace OBNOZO.Rules.Correctness
{

    [RuleMetadata(typeof(CorrectnessGroup), 
        CheckId="SPC016601",
        DisplayName = "Declare required attributes in RemoveFieldRef",
        Description = "Required attributes ID must be declared in RemoveFieldRef.",
        DefaultSeverity = Severity.Low,
        SharePointVersion = new [] {"12", "14", "15", "16"},
        Message = "Add missing attribute '{0}' to RemoveFieldRef '{1}'.",
        Resolution = "Add required attribute 'ID' to RemoveFieldRef. See sample below: \r\n" +
                         @"<code><FieldRefs>
   <RemoveFieldRef ID=""{67df98f4-9dec-48ff-a553-29bece9c5bf4}"" Name=""Attachments"" />
   <RemoveFieldRef ID=""{f1e020bc-ba26-443f-bf2f-b68715017bbc}"" Name=""WorkflowVersion"" />
   ...
</FieldRefs></code>
"
    )]
    public class DeclareRequiredAttributesInRemoveFieldRef : Rule<RemoveFieldRefDefinition>
    {
        public override void Visit(RemoveFieldRefDefinition target, NotificationCollection notifications)
        {
            // Only emptiness is tested: an ID that is present but not a well-formed GUID passes.
            if (String.IsNullOrEmpty(target.ID))
            {
                string message = String.Format(this.MessageTemplate(), "ID", target.ReadableElementName);

                Notify(target, message, notifications, t => t.ID, target.GetSuppressMessageInfo());
            }
        }
    }
}
