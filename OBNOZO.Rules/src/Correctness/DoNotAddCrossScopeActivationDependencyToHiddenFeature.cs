/*
 * Reports an activation dependency that crosses scopes to a Feature marked hidden. Visit resolves
 * the referenced Feature by FeatureId. Pairs where FeatureHelper finds the target's scope more
 * restrictive are left to the restrictive-scope rule. Otherwise the dependency is reported when
 * the two scopes differ and the target is explicitly hidden.
 */
using OBNOZO.Sdk.Rules;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Helpers;
using OBNOZO.Sdk.Model.Extensions;

namespace OBNOZO.Rules.Correctness
{
    /// <summary>
    /// SPC017413: Do not add cross-scope ActivationDependency to a hidden Feature
    /// </summary>
    [RuleMetadata(typeof(CorrectnessGroup),
        CheckId = "SPC017413",
        DisplayName = "Do not add cross-scope ActivationDependency to a hidden Feature",
        Description = "A Feature cannot have an cross-scope ActivationDependency to a hidden Feature. For example, a Web site-scoped feature cannot be dependent on a site collection–scoped Feature that is not visible in the user interface.",
        DefaultSeverity = Severity.Error,
        SharePointVersion = new[] { "14", "15", "16" },
        Message = "The Feature '{0}' with scope '{1}' has ActivationDependency to hidden Feature '{2}' with scope '{3}' which is not allowed. Feature activation dependencies are not supported across scopes if the Feature that is depended upon is not visible.",
        Resolution = @"Remove the ActivationDependency or make the target Feature visible. MSDN: 'Feature activation dependencies are not supported across scopes if the Feature that is depended upon is not visible. In other words, a Web site-scoped feature cannot be dependent on a site collection–scoped Feature that is not visible in the user interface.'",
        Links = new[] { "Activation Dependencies and Scope",
            "http://msdn.microsoft.com/en-us/library/aa543162.aspx" })]
    public class DoNotAddCrossScopeActivationDependencyToHiddenFeature : Rule<FeatureActivationDependencyDefinition>
    {
        public override void Visit(FeatureActivationDependencyDefinition target, NotificationCollection notifications)
        {
            // If the FeatureId resolves to no FeatureDefinition, the as cast yields null and the
            // dependency is not checked.
            var targetFeature = target.ParentApplication.FindTargetDependency(typeof(FeatureDefinition), target.FeatureId,
                target.FeatureId, null) as FeatureDefinition;
            if (targetFeature != null)
            {
                // Returning here keeps one dependency from drawing both this error and the
                // more-restrictive-scope error. That rule makes the same helper call with the same
                // argument order.
                if (FeatureHelper.ScopeIsMoreRestrictive(target.Parent.Scope, targetFeature.Scope))
                {
                    // do nothing
                    return;
                }
                else if (target.Parent.Scope != targetFeature.Scope 
                    && targetFeature.HiddenSpecified 
                    && targetFeature.Hidden.IsTrue())
                {
                    // Dependencies within one scope never reach this branch, and a target without
                    // a Hidden attribute counts as visible. The message names the target by its Id
                    // rather than its readable name.
                    var message = string.Format(this.MessageTemplate(), target.Parent.ReadableElementName, target.Parent.Scope, targetFeature.Id, targetFeature.Scope);
                    Notify(target, message, notifications, target.GetSuppressMessageInfo());
                }
            }
        }
    }
}
