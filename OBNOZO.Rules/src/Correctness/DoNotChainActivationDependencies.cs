/*
 * Reports activation dependencies that start a chain of more than one Feature ending in a visible
 * Feature. Visit asks FeatureHelper for every dependency chain reachable from this dependency,
 * with the owning Feature's id as the origin. It then inspects the last Feature of each chain.
 */
using System.Linq;
using OBNOZO.Sdk.Rules;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Helpers;
using OBNOZO.Sdk.Model.Extensions;

namespace OBNOZO.Rules.Correctness
{
    /// <summary>
    /// SPC017414: Do not chain ActivationDependencies of Features when the last Feature is visible.
    /// </summary>
    [RuleMetadata(typeof(CorrectnessGroup),
        CheckId = "SPC017414",
        DisplayName = "Do not chain ActivationDependencies of Features when last Feature is visible",
        Description = "ActivationDependencies can work only one level deep. SharePoint Foundation does not support more than one level in activation dependencies if the last Feature is visible.",
        DefaultSeverity = Severity.Error,
        SharePointVersion = new[] { "14", "15", "16" },
        Message = "The Feature '{0}' has ActivationDependency to a chain of Features where the last Feature '{1}' is visible. This is not allowed.",
        Resolution = @"Remove the ActivationDependency or make the last Feature in the chain hidden. MSDN: 'SharePoint Foundation does not support more than one level in activation dependencies if the last Feature is visible - that is if a visible Feature depends on a second visible Feature that in turn depends on a third visible Feature. However, SharePoint Foundation does support more than one level in activation dependencies if a visible Feature depends on a second visible Feature that in turn depends on a hidden Feature.'",
        Links = new[] { "Activation Dependencies and Scope",
            "http://msdn.microsoft.com/en-us/library/aa543162.aspx" })]
    public class DoNotChainActivationDependencies : Rule<FeatureActivationDependencyDefinition>
    {
        public override void Visit(FeatureActivationDependencyDefinition target, NotificationCollection notifications)
        {
            // Any exception from building or walking the chains ends the visit without a
            // notification. A cycle, which the circular-dependency rule detects through an
            // ArgumentOutOfRangeException from the same helper, is therefore left to that rule.
            try
            {

                var chains = FeatureHelper.GetFeatureDependencyChains(target, target.Parent.Id);
                foreach (var chain in chains)
                {
                    // Only a chain of two or more Features is checked. Each offending chain raises
                    // its own notification, so one dependency can produce several.
                    if (chain.Count > 1)
                    {
                        // A Feature counts as hidden only when Hidden is both specified and true.
                        // One with no Hidden attribute counts as visible and is reported.
                        if (!(chain.Last().HiddenSpecified && chain.Last().Hidden.IsTrue()))
                        {
                            var message = string.Format(this.MessageTemplate(), target.Parent.ReadableElementName, chain.Last().ReadableElementName);
                            Notify(target, message, notifications, target.GetSuppressMessageInfo());
                        }
                    }
                }
            }
            catch
            {
            }

        }
    }
}
