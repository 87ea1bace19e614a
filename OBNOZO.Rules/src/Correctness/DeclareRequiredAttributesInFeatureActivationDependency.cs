/*
 * Reports activation dependencies that do not say which Feature they depend on. Visit runs once
 * per dependency and raises a single error when FeatureId is missing. The message names the
 * Feature that owns the dependency.
 */
using System;
using OBNOZO.Sdk.Rules;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model;

namespace OBNOZO.Rules.Correctness
{
    /// <summary>
    /// SPC017401: Declare required attributes in FeatureActivationDependency
    /// </summary>
    [RuleMetadata(typeof(CorrectnessGroup), 
        CheckId = "SPC017401", 
        DisplayName = "Declare required attributes in FeatureActivationDependency",
        Description = "Required attribute FeatureId must be declared in FeatureActivationDependency.",
        DefaultSeverity = Severity.Error, 
        SharePointVersion = new[] { "12", "14", "15", "16" },
        Message = "Add missing attribute 'FeatureId' to FeatureActivationDependency in Feature '{0}'.",
        Resolution = @"The attribute 'FeatureId' of a FeatureActivationDependency must be defined. It contains the globally unique identifier (GUID) for the referenced Feature.",
        Links = new[] { "ActivationDependency Element ",
            "http://msdn.microsoft.com/en-us/library/ms460567.aspx" })]
    public class DeclareRequiredAttributesInFeatureActivationDependency : Rule<FeatureActivationDependencyDefinition>
    {
        public override void Visit(FeatureActivationDependencyDefinition target,
            NotificationCollection notifications)
        {
            // An absent attribute (null) and an empty string both count as missing. The id's
            // format is not checked here, so any non-empty text passes.
            if (String.IsNullOrEmpty(target.FeatureId))
            {
                var message = string.Format(this.MessageTemplate(), target.Parent.ReadableElementName);
                Notify(target, message, notifications, target.GetSuppressMessageInfo());
            }
        }
    }
}
