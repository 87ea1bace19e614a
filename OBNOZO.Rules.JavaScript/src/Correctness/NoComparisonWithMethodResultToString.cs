/*
 * Hints at toString read from a function object, for example (function () {}).toString(). Only
 * Member nodes named exactly toString are kept, and IsOfInterest then inspects the member's first
 * child, the object the member is read from. No comparison operator is required around the call.
 * Each match gives one notice with line summary, context and suppression info.
 */
using OBNOZO.Sdk;
using OBNOZO.Sdk.Helpers;
using OBNOZO.Sdk.JavaScript;
using OBNOZO.Sdk.JavaScript.AjaxMin;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Rules;
using System.Linq;

namespace OBNOZO.Rules.JavaScript.Correctness
{
    /// <summary>
    /// Do not call toString directly on function objects.
    /// </summary>
    [RuleMetadata(typeof(CorrectnessGroup),
       CheckId = "SPC018911",
       DisplayName = "Do not do toString directly on method objects",
       Description = @"Do not do function.ToString() comparisons directly as they are handled differently in each browser, always assign to a variable first",
       DefaultSeverity = Severity.Hint,
       SharePointVersion = new[] { "12", "14", "15", "16" },
       Message = "'{0}' in file '{1}' will result in different behaviour in each browser, do not compare method results with toString directly",
       Resolution = @"<strong>Bad Practice</strong>
<code>return funcCall().toString() === funcCall().toString();</code>
<strong>Good Practice</strong>
<code>var resultOne = funcCall();
var resultTwo = funcCall();
return resultOne.toString() === resultTwo.toString();</code>",
Links = new string[] { })]
    public class NoComparisonWithMethodResultToString : Rule<JavaScriptFile>
    {
        public override void Visit(JavaScriptFile target, NotificationCollection notifications)
        {
            if (JavaScriptHelper.IsGloballyIgnoredJavaScriptFile(target.FileName)) return;

            var memberNodes = target.AstAsEnumerable
                .Where(node => node is Member)
                .Cast<Member>()
                .Where(m => m.Name == "toString" && IsOfInterest(m.Children.First()));

            foreach (var memberNode in memberNodes)
            {
                var ls = target.GetSummaryWithLineNumbers(memberNode);
                var msg = string.Format(this.MessageTemplate(), RuleResourceHelper.GetNotificationContext(memberNode), target.ReadableElementName);
                Notify(target, msg, ls, notifications, RuleResourceHelper.GetSuppressMessageInfo(memberNode));
            }
        }

        // A node counts when it is a FunctionObject itself, or a GroupingOperator with a
        // FunctionObject among its direct children, as in the parenthesised form above. A grouping
        // whose children hold no FunctionObject gives false.
        private bool IsOfInterest(AstNode node)
        {
            // The null checks run first, so a detached node or one without a parent never reaches
            // GetType.
            if (node == null || node.Parent == null)
                return false;

            var nodeType = node.GetType();

            if (nodeType == typeof(GroupingOperator))
            {
                // Only the grouping's direct children are searched, not deeper descendants.
                return node.Children.Any(c => c is FunctionObject);
            }
            else
            {
                return nodeType == typeof(FunctionObject);
            }
        }
    }
}
