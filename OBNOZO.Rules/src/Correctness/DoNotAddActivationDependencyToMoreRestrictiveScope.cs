/*
 * Reports an activation dependency whose target Feature sits at a more restrictive scope than the
 * Feature that owns it. Visit resolves the target through the parent application by FeatureId. It
 * passes the owner's scope first and the target's scope second to
 * FeatureHelper.ScopeIsMoreRestrictive, and a true result raises one error for the dependency.
 */
using OBNOZO.Sdk.Rules;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Model.Extensions;
using OBNOZO.Sdk.Helpers;

namespace OBNOZO.Rules.Correctness
{
    /// <summary>
    /// SPC017412: Do not add ActivationDependency to a Feature with a more restrictive scope
    /// </summary>
    [RuleMetadata(typeof(CorrectnessGroup),
        CheckId = "SPC017412",
        DisplayName = "Do not add ActivationDependency to a Feature with a more restrictive scope",
        Description = "A Feature cannot have an ActivationDependency to a more restrictive scope. For example, a site collection-scoped Feature cannot have an ActivationDependency on a Web site-scoped Feature.",
        DefaultSeverity = Severity.Error,
        SharePointVersion = new[] { "14", "15", "16" },
        Message = "The Feature '{0}' with scope '{1}' has ActivationDependency to Feature '{2}' with scope '{3}' which is not allowed. Cross-scope activation dependencies are not supported if the Feature depended upon is at a more restrictive scope.",
        Resolution = @"Remove the ActivationDependency or change the scope of the target Feature. MSDN: 'Cross-scope activation dependencies are not supported if the Feature depended upon is at a more restrictive scope. For example, a site collection-scoped Feature cannot have an activation dependency on a Web site–scoped Feature.'",
        Links = new[] { "Activation Dependencies and Scope",
            "http://msdn.microsoft.com/en-us/library/aa543162.aspx" })]
    public class DoNotAddActivationDependencyToMoreRestrictiveScope : Rule<FeatureActivationDependencyDefinition>
    {

        public override void Visit(FeatureActivationDependencyDefinition target,
            NotificationCollection notifications)
        {
            // A dependency whose FeatureId matches no FeatureDefinition comes back as null from
            // the as cast and is skipped.
            var targetFeature = target.ParentApplication.FindTargetDependency(typeof(FeatureDefinition), target.FeatureId,
                target.FeatureId, null) as FeatureDefinition;
            if (targetFeature != null)
            {
                if (FeatureHelper.ScopeIsMoreRestrictive(target.Parent.Scope, targetFeature.Scope))
                {
                    // The cross-scope hidden-Feature rule returns early on exactly this condition,
                    // so only this rule reports these pairs. The message gives both scopes and
                    // names the target by its Id.
                    var message = string.Format(this.MessageTemplate(), target.Parent.ReadableElementName, target.Parent.Scope, targetFeature.Id, targetFeature.Scope);
                    Notify(target, message, notifications, target.GetSuppressMessageInfo());
                }
            }
        }
    }
}
