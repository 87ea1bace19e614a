/*
 * Hints at assignments whose target is a property called name, such as myFunc.name = 'newFunc'.
 * Visit keeps BinaryOperator nodes with the plain assignment token and hands each one's first
 * child, the left-hand side, to IsOfInterest, which accepts only a Member node named name. Each
 * accepted assignment yields one notice, and files the shared helper ignores produce none.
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
    /// Disallow assignment to the name of a function.
    /// </summary>
    [RuleMetadata(typeof(CorrectnessGroup),
       CheckId = "SPC018910",
       DisplayName = "Assignment to function name not allowed",
       Description = @"This is strictly not allowed in ECMAScript, however some browsers allow it by accident",
       DefaultSeverity = Severity.Hint,
       SharePointVersion = new[] { "12", "14", "15", "16" },
       Message = "Warning, remove assignment to function name for '{0}' in file '{1}', if you do require a new name, then copy the function into a new variable",
       Resolution = @"<strong>Bad Practice</strong>
<code>// Assignment not allowed
myFunc.name = 'newFunc';</code>
<strong>Good Practice</strong>
<code>// Assignment allowed
var newFunc = myFunc;</code>",
Links = new[] { "Assignment to function name not allowed", "http://wtfjs.com/2013/02/05/magic-function-properties" }
)]
    public class AssignmentToFunctionNameNotAllowed : Rule<JavaScriptFile>
    {
        public override void Visit(JavaScriptFile target, NotificationCollection notifications)
        {
            if (JavaScriptHelper.IsGloballyIgnoredJavaScriptFile(target.FileName)) return;

            var assignmentToNodes = target.AstAsEnumerable
                .Where(node => node is BinaryOperator)
                .Cast<BinaryOperator>()
                .Where(cn => cn.OperatorToken == JSToken.Assign && IsOfInterest(cn.Children.First()));

            foreach (var assignmentToNode in assignmentToNodes)
            {
                var ls = target.GetSummaryWithLineNumbers(assignmentToNode);
                var msg = string.Format(this.MessageTemplate(), RuleResourceHelper.GetNotificationContext(assignmentToNode), target.ReadableElementName);
                Notify(target, msg, ls, notifications, RuleResourceHelper.GetSuppressMessageInfo(assignmentToNode));
            }
        }

        private bool IsOfInterest(AstNode node)
        {
            // A missing node or one without a parent returns false before any type test or cast.
            if (node == null || node.Parent == null)
                return false;

            var nodeType = node.GetType();
            
            // The type is compared exactly, so the cast to Member on the next line cannot fail.
            if (nodeType == typeof(Member))
            {
                return ((Member)node).Name == "name";
            }
            else
            {
                // Any other left-hand side, such as a plain variable, is not reported.
                return false;
            }
        }
    }
}
