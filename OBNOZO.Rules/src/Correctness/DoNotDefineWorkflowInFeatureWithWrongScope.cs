/*
 * Reports a Workflow element whose parent Feature has any scope other than Site. A single inverted
 * test flags Web, WebApplication and Farm together rather than listing the disallowed scopes one
 * by one.
 */
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Model.Extensions;
using OBNOZO.Sdk.Rules;

namespace OBNOZO.Rules.Correctness
{
    [RuleMetadata(typeof (CorrectnessGroup), CheckId = "SPC016201",
        DisplayName = "Do not define Worfklow in Feature with scope 'Web', 'WebApplication' or 'Farm'",
        Description =
            "Worfklow can only be deployed with Features of scope 'Site'. ",
        DefaultSeverity = Severity.Error, SharePointVersion = new[] {"12", "14", "15", "16"},
        Message = "Feature '{0}' cannot deploy Worfklow '{1}'.",
        Resolution =
            "The Feature cannot deploy Worfklow. Change the scope of the Feature to 'Site' or move the Worfklow to a different Feature.")]
    public class DoNotDefineWorkflowInFeatureWithWrongScope : Rule<WorkflowDefinition>
    {
        public override void Visit(WorkflowDefinition target, NotificationCollection notifications)
        {
            var feature = target.ParentFeature;

            if ((!feature.Scope.Equals(FeatureScope.Site)))
            {
                var message = string.Format(this.MessageTemplate(), feature.ReadableElementName, target.ReadableElementName,
                    feature.Scope);
                // The message names the feature and the workflow's readable name. The selector
                // handed to Notify returns the workflow's Name.
                Notify(target, message, notifications, t => target.Name, target.GetSuppressMessageInfo());
            }
        }
    }
}
