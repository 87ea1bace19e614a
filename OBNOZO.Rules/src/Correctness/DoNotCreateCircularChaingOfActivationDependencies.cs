/*
 * Reports an activation dependency that belongs to a cycle of Features. Visit asks FeatureHelper
 * to build the dependency chains that start from this dependency, with the owning Feature's id as
 * the origin. An ArgumentOutOfRangeException from that call is taken as the sign that a chain
 * leads back to the origin.
 */
using System;
using OBNOZO.Sdk.Rules;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Helpers;

namespace OBNOZO.Rules.Correctness
{
    /// <summary>
    /// SPC017415: Do not create circular chains of ActivationDependencies between Features.
    /// </summary>
    [RuleMetadata(typeof(CorrectnessGroup),
        CheckId = "SPC017415",
        DisplayName = "Do not create circular chain of FeatureActivationDependencies",
        Description = "ActivationDependencies between Features can result in a circular dependency which is not allowed.",
        DefaultSeverity = Severity.Error,
        SharePointVersion = new[] { "14", "15","16" },
        Message = "The Feature '{0}' has ActivationDependency to Feature '{1}' in a chain of Features which points back to this origin Feature. This is a circular dependency which is not allowed.",
        Resolution = @"Ensure that the chain of ActivationDependencies does not result in a circle.",
        Links = new[] { "Activation Dependencies and Scope",
            "http://msdn.microsoft.com/en-us/library/aa543162.aspx" })]
    public class DoNotCreateCircularChaingOfActivationDependencies : Rule<FeatureActivationDependencyDefinition>
    {
        public override void Visit(FeatureActivationDependencyDefinition target, NotificationCollection notifications)
        {

            try
            {
                var chains = FeatureHelper.GetFeatureDependencyChains(target, target.Parent.Id);
            }
            catch (ArgumentOutOfRangeException)
            {
                // The message names the owning Feature by its readable name and the referenced
                // Feature by its raw FeatureId. Each dependency that leads into the cycle raises
                // at most one notification.
                var message = string.Format(this.MessageTemplate(), target.Parent.ReadableElementName, target.FeatureId);
                Notify(target, message, notifications, target.GetSuppressMessageInfo());
                return;
            }
        }
    }
}
