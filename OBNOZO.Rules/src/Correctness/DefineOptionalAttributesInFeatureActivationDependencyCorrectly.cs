/*
 * Checks that the optional descriptive attributes of an activation dependency agree with the
 * Feature they point at. Visit resolves the referenced FeatureDefinition through the parent
 * application. It then compares each of five optional attributes that is set against the matching
 * value on that Feature, or on the object two Parent levels above it, which carries the solution
 * id, name and title. Each mismatch raises its own notification naming the attribute, the owning
 * Feature, the declared value and the expected value.
 */
using System;
using OBNOZO.Sdk.Rules;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Model.Extensions;

namespace OBNOZO.Rules.Correctness
{
    /// <summary>
    /// SPC017402: Define optional attributes in FeatureActivationDependency correctly
    /// </summary>
    [RuleMetadata(typeof(CorrectnessGroup),
        CheckId = "SPC017402",
        DisplayName = "Define optional attributes in FeatureActivationDependency correctly",
        Description = "If optional attributes in FeatureActivationDependency are defined (like the target 'FeatureTitle') the values must be the same.",
        DefaultSeverity = Severity.Warning,
        SharePointVersion = new[] { "12", "14", "15", "16" },
        Message = "Define attribute '{0}' in FeatureActivationDependency of Feature '{1}' correctly (current value: '{2}', expected value: '{3}').",
        Resolution = @"Change the value of the attribute to the correct value. For instance, if attribute 'FeatureTitle' is defined in FeatureActivationDependency the value must be same as the title of the referenced Feature.",
        Links = new[] { "ActivationDependency Element ",
            "http://msdn.microsoft.com/en-us/library/ms460567.aspx" })]
    public class DefineOptionalAttributesInFeatureActivationDependencyCorrectly : Rule<FeatureActivationDependencyDefinition>
    {
        public override void Visit(FeatureActivationDependencyDefinition target,
            NotificationCollection notifications)
        {
            // The FeatureId is passed as both lookup keys. When no FeatureDefinition is found, or
            // the match is of another type so the as cast yields null, nothing is checked.
            var targetFeature = target.ParentApplication.FindTargetDependency(typeof(FeatureDefinition), target.FeatureId,
                target.FeatureId, null) as FeatureDefinition;
            if (targetFeature != null)
            {
                // Attributes that are omitted or empty are skipped. The comparisons use string !=,
                // which is ordinal and case-sensitive, so a FeatureTitle of "Orders" is reported
                // against a Feature titled "orders".
                if (!String.IsNullOrEmpty(target.FeatureTitle) && target.FeatureTitle != targetFeature.Title)
                {
                    var message = string.Format(this.MessageTemplate(), "FeatureTitle", target.Parent.ReadableElementName, target.FeatureTitle, targetFeature.Title);
                    Notify(target, message, notifications, target.GetSuppressMessageInfo());
                }
                if (!String.IsNullOrEmpty(target.FeatureDescription) && target.FeatureDescription != targetFeature.Description)
                {
                    var message = string.Format(this.MessageTemplate(), "FeatureDescription", target.Parent.ReadableElementName, target.FeatureDescription, targetFeature.Description);
                    Notify(target, message, notifications, target.GetSuppressMessageInfo());
                }
                // SolutionId is compared as text, not as a Guid, so the same id written with
                // braces or in another letter case still counts as a mismatch.
                if (!String.IsNullOrEmpty(target.SolutionId) && target.SolutionId != targetFeature.Parent.Parent.SolutionId)
                {
                    var message = string.Format(this.MessageTemplate(), "SolutionId", target.Parent.ReadableElementName, target.SolutionId, targetFeature.Parent.Parent.SolutionId);
                    Notify(target, message, notifications, target.GetSuppressMessageInfo());
                }
                // The expected value has no file extension, so a declared SolutionName of
                // "Orders.wsp" against a solution named "Orders" is reported.
                if (!String.IsNullOrEmpty(target.SolutionName) && target.SolutionName != targetFeature.Parent.Parent.SolutionNameWithoutExtension)
                {
                    var message = string.Format(this.MessageTemplate(), "SolutionName", target.Parent.ReadableElementName, target.SolutionName, targetFeature.Parent.Parent.SolutionNameWithoutExtension);
                    Notify(target, message, notifications, target.GetSuppressMessageInfo());
                }
                if (!String.IsNullOrEmpty(target.SolutionTitle) && target.SolutionTitle != targetFeature.Parent.Parent.Title)
                {
                    var message = string.Format(this.MessageTemplate(), "SolutionTitle", target.Parent.ReadableElementName, target.SolutionTitle, targetFeature.Parent.Parent.Title);
                    Notify(target, message, notifications, target.GetSuppressMessageInfo());
                }
            }
        }
    }
}
