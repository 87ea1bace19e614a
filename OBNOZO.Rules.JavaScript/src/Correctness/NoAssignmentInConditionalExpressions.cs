/*
 * Reports an assignment written as the direct condition of an if, while or do-while statement,
 * such as if (foo = false). Visit walks the syntax nodes of a non-ignored file and keeps
 * BinaryOperator nodes whose token is the plain assignment. It then asks IsOfInterest whether each
 * one's parent is one of those statement nodes, and every survivor becomes one notice.
 */
using OBNOZO.Sdk;
using OBNOZO.Sdk.Helpers;
using OBNOZO.Sdk.JavaScript;
using OBNOZO.Sdk.JavaScript.AjaxMin;
using OBNOZO.Sdk.Rules;
using System;
using System.Collections.Generic;
using System.Linq;

namespace OBNOZO.Rules.JavaScript.Correctness
{
    /// <summary>
    /// Disallow assignment in conditional expressions.
    /// </summary>
    [RuleMetadata(typeof(CorrectnessGroup),
       CheckId = "SPC018901",
       DisplayName = "No assignment in conditional statement",
       Description = "In most cases this is an error in the code, and unintended",
       DefaultSeverity = Severity.Error,
       SharePointVersion = new[] { "12", "14", "15", "16" },
       Message = "Replace assignment with expected comparator for '{0}' in file '{1}'",
       Resolution = @"<strong>Bad Practice</strong>
<code>if(foo = false) {
  return false;
}</code>
<strong>Good Practice</strong>
<code>if(foo === false) {
  return false;
}</code>",
Links = new[] { "Disallow Assignment in Conditional Expressions (no-cond-assign)", "http://eslint.org/docs/rules/no-cond-assign.html" }
)]
    public class NoAssignmentInConditionalExpressions : Rule<JavaScriptFile>
    {
        public override void Visit(JavaScriptFile target, NotificationCollection notifications)
        {
            if (JavaScriptHelper.IsGloballyIgnoredJavaScriptFile(target.FileName)) return;

            var binaryOperators = target.AstAsEnumerable
                .Where(node => node is BinaryOperator)
                .Cast<BinaryOperator>()
                .Where(bo => bo.OperatorToken == JSToken.Assign && IsOfInterest(bo.Parent));

            foreach (var binaryOperator in binaryOperators)
            {
                var ls = target.GetSummaryWithLineNumbers(binaryOperator);
                var msg = string.Format(this.MessageTemplate(), RuleResourceHelper.GetNotificationContext(binaryOperator), target.ReadableElementName);
                Notify(target, msg, ls, notifications, RuleResourceHelper.GetSuppressMessageInfo(binaryOperator));
            }
        }

        // Returns true only when the node's exact runtime type is IfNode, DoWhile or WhileNode; a
        // null parent gives false.
        private bool IsOfInterest(AstNode node)
        {
            if (node == null)
                return false;

            // The list holds the accepted parent types and is rebuilt on every call.
            var notOfInterest = new List<Type>();
            notOfInterest.Add(typeof(IfNode));
            notOfInterest.Add(typeof(DoWhile));
            notOfInterest.Add(typeof(WhileNode));

            var parentType = node.GetType();

            // Contains compares Type objects for equality, so a subclass of these node types would
            // not count.
            return notOfInterest.Contains(parentType);
        }
    }
}
