/*
 * Compares each feature's SolutionId with the SolutionId of the element two levels up its parent
 * chain, and reports a mismatch together with both values. Features that declare no SolutionId are
 * never reported.
 */
namespace OBNOZO.Rules.Correctness
{
    using System;
    using OBNOZO.Sdk;
    using OBNOZO.Sdk.Model;
    using OBNOZO.Sdk.Rules;
    using OBNOZO.Sdk.Rules.Correctness;

    /// <summary>
    /// Required: SolutionId in Feature must match the Id of the parent Solution.
    /// SharePoint will ignore the value when the Solution is deployed, but declaration of a 
    /// correct value in Features is required according to MSDN and it is better with respect 
    /// to logic to declare the correct value anyway.
    ///
    /// Conditions:
    ///  - Only available for Features in Solutions
    ///  - If SolutionId is not empty
    ///  - Report a warning if SolutionId exists and doesn't match the parent Solution's id
    /// </summary>
    [RuleMetadata(
        typeof(CorrectnessGroup),
        CheckId = "SPC012114",
        DisplayName = "Define correct SolutionId in Feature",
        Description =
            "All features in a solution must correctly reference their parent solution via the SolutionId property.",
        SharePointVersion = new[] { "12", "14", "15", "16" },
        DefaultSeverity = Severity.CriticalWarning,
        Message = "SolutionId in Feature '{0}' does not match the parent solution id (current value '{1}', expected value '{2}').",
        Resolution = "The SolutionId in Feature must match the SolutionId of the parent Solution.")]
    public class DefineCorrectSolutionIdInFeatures : Rule<FeatureDefinition>
    {
        #region Override Methods

        public override void Visit(FeatureDefinition feature, NotificationCollection notifications)
        {
            // Only consider Features which are contained within a Solution
            if (string.IsNullOrEmpty(feature.SolutionId))
            {
                // A null or empty SolutionId ends the check here, so omitting the attribute never
                // triggers this rule.
                return;
            }

            // The feature's grandparent is taken as the owning solution whose SolutionId is the
            // expected value.
            var solution = feature.Parent.Parent;

            // Values that parse as GUIDs are compared as GUIDs, so letter case and braces do not
            // matter; other values fall back to ordinary ordinal string equality.
            if (!SameId(feature.SolutionId, solution.SolutionId))
            {
                // Template arguments are the feature's readable name, its current SolutionId and
                // the solution's SolutionId, in that order.
                var message = string.Format(this.MessageTemplate(), feature.ReadableElementName, feature.SolutionId, solution.SolutionId);
                this.Notify(feature, message, notifications, f => f.SolutionId, feature.GetSuppressMessageInfo());
            }
        }

        private static bool SameId(string first, string second)
        {
            Guid firstGuid;
            Guid secondGuid;
            if (Guid.TryParse(first, out firstGuid) && Guid.TryParse(second, out secondGuid))
            {
                return firstGuid == secondGuid;
            }

            return first == second;
        }

        #endregion
    }
}
