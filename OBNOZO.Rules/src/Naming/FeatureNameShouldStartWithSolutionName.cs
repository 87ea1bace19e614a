/*
 * Warns when a feature's name and location carry neither of two prefixes: the full solution name,
 * or that name without its last dotted segment. Visit derives both prefixes from the solution two
 * levels above the feature. It turns dots into underscores on both sides and compares without
 * regard to case before notifying with the feature's readable name.
 */
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Rules;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Utilities;

namespace OBNOZO.Rules.Naming
{
    /// <summary>
    /// Checks if the name of the feature does not begin with the solution name.
    /// </summary>
    [RuleMetadata(typeof(NamingGroup), CheckId = "SPC082101"
        , DisplayName = "Feature name should start with solution name"
        , Description = "A feature name should be prefixed with the name of the parent solution. This helps to make the feature name unique and "
            + "it is easier to see which WSP solution deployed the feature. The rule is case sensitive."
        , DefaultSeverity = Severity.Warning
        , Message = "Feature '{0}' should start with '{1}'."
        , Resolution = "Change the folder name of the Fature and add the solution name at the beginning, e.g. '"
            + "Company.Intranet.Components_ContentTypesFeature'."
        , SharePointVersion = new[] { "12", "14", "15", "16" }
        )]
    public class FeatureNameShouldStartWithSolutionName : Rule<FeatureDefinition>
    {
        #region IVisitor Members

        /// <summary>
        /// Visits the specified feature.
        /// </summary>
        /// <param name="feature">The feature.</param>
        /// <param name="notifications">The notifications.</param>
        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "TODO")]
        public override void Visit(FeatureDefinition feature, NotificationCollection notifications)
        {
            // The feature's grandparent is taken as its solution.
            var solutionDefinition = feature.Parent.Parent;

            // Without a solution name there is no prefix to require, so nothing is reported.
            if (string.IsNullOrEmpty(solutionDefinition.Name))
            {
                return;
            }

            // Spaces become dots, so 'Alpha Intranet Parts' is treated like
            // 'Alpha.Intranet.Parts'.
            string solutionName = solutionDefinition.Name.OrEmptyStringIfNull().Replace(" ", ".");

            // The shorter prefix drops the last dotted segment: 'Alpha.Intranet.Parts' gives
            // 'Alpha.Intranet'. A name without dots is kept whole, so both prefixes end up equal.
            string twoPrefixProject = solutionName.Contains(".") ? solutionName.Substring(0, solutionName.LastIndexOf(".")) : solutionName;

            // The trailing underscore makes each prefix end at a segment boundary, so
            // 'Alpha.Intranet_' does not match a feature named 'Alpha.IntranetX_Lists'.
            solutionName = solutionName + "_";
            twoPrefixProject = twoPrefixProject + "_";

            // A notification needs all four tests to fail. After dots become underscores, the
            // feature name must start with neither prefix and the lowercased location must contain
            // neither. For example, a location ending in 'Alpha_Intranet_News' satisfies the
            // shorter prefix 'alpha_intranet_'.
            if (!feature.FeatureName.Replace(".", "_").StartsWith(solutionName.Replace(".", "_"), System.StringComparison.InvariantCultureIgnoreCase) 
                && (   !feature.Location.Replace(".", "_").ToLower().Contains(solutionName.Replace(".", "_").ToLower())
                    //check for two prefix projects
                    && !feature.FeatureName.Replace(".", "_").StartsWith(twoPrefixProject.Replace(".", "_"), System.StringComparison.InvariantCultureIgnoreCase)
                    && !feature.Location.Replace(".", "_").ToLower().Contains(twoPrefixProject.Replace(".", "_").ToLower())
                    ))
            {
                // The second argument quotes one prefix when both are equal and both prefixes
                // otherwise, as 'full' or 'short'.
                var message = string.Format(this.MessageTemplate(), feature.ReadableElementName, (twoPrefixProject == solutionName ? solutionName : solutionName + "' or '" + twoPrefixProject), twoPrefixProject.Replace(".", "_") + feature.FeatureName, "_Resource." + solutionName);
                base.Notify(feature, message, notifications, j => j.Id, feature.GetSuppressMessageInfo());
            }
        }

        #endregion
    }
}
