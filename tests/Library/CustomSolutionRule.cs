/*
 * Defines a rule group and one rule on the SDK's Rule<SolutionDefinition> base, which the program
 * loads from this test assembly. The rule notifies only for a solution whose readable name equals
 * PackageName, so any other package in a run produces nothing from it.
 */
using System.ComponentModel;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Rules;

namespace OBNOZO.Tests.Library
{
    /// <summary>
    /// The group has no members; it only carries the category and description that the rule's
    /// metadata refers to through typeof(CustomRuleGroup).
    /// </summary>
    [Category("Custom")]
    [VisitorGroupMetadata(Category = "Custom", Description = "Rules of the custom rule test.")]
    public class CustomRuleGroup : IVisitorGroup
    {
    }

    /// <summary>
    /// A custom rule as a user writes it on the SDK; it reports only the package of its test.
    /// </summary>
    [RuleMetadata(typeof(CustomRuleGroup),
        CheckId = CustomSolutionRule.CheckId,
        DisplayName = "Custom solution rule",
        Description = "Reports the solution package of the custom rule test.",
        DefaultSeverity = Severity.Warning,
        SharePointVersion = new[] { "12", "14", "15", "16" },
        Message = "Custom rule visited solution '{0}'.",
        Resolution = "")]
    public class CustomSolutionRule : Rule<SolutionDefinition>
    {
        public const string CheckId = "CUSTOM0001";
        public const string PackageName = "CustomRule.wsp";

        public override void Visit(SolutionDefinition target, NotificationCollection notifications)
        {
            // An exact, case-sensitive comparison: a package named customrule.wsp is not reported.
            if (target.ReadableElementName == PackageName)
            {
                // The metadata's Message template has one placeholder, which is filled with the
                // package name.
                Notify(target, string.Format(this.MessageTemplate(), target.ReadableElementName), notifications, target.GetSuppressMessageInfo());
            }
        }
    }
}
