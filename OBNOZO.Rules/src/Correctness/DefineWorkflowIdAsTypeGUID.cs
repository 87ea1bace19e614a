/*
 * Reports a Workflow whose Id is present but cannot be parsed as a GUID, quoting the current value
 * in the message.
 */
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Model.Extensions;
using OBNOZO.Sdk.Rules;
using System;

namespace OBNOZO.Rules.Correctness
{
    [RuleMetadata(typeof(CorrectnessGroup), CheckId = "SPC016203",
        DisplayName = "Define a valid GUID for attribute 'Id' in Workflow",
        Description =
            "The attribute 'Id' in Workflow must be a valid GUID.",
        DefaultSeverity = Severity.Warning, SharePointVersion = new[] { "12", "14", "15", "16" },
        Message = "Define a valid GUID for attribute 'Id' in Workflow '{0}'. Current value is '{1}'.",
        Resolution =
            "Ensure that attribute 'Id' in a Workflow is a valid GUID. ")]
    public class DefineWorkflowIdAsTypeGUID : Rule<WorkflowDefinition>
    {
        public override void Visit(WorkflowDefinition target, NotificationCollection notifications)
        {
            Guid guid;
            // A null or empty Id is not reported here; the required-attributes rule for Workflow
            // flags it instead. Guid.TryParse accepts the usual forms, 32 hex digits with or
            // without dashes, braces or parentheses. So "abc" is reported, while a dashed GUID in
            // braces is not.
            if (!string.IsNullOrEmpty(target.Id) && !Guid.TryParse(target.Id, out guid))
            {
                var message = string.Format(this.MessageTemplate(), target.ReadableElementName, target.Id);
                Notify(target, message, notifications, t => t.Id, target.GetSuppressMessageInfo());
            }
        }
    }
}
