/*
 * Reports every 'in' expression whose left operand is written with a leading '!', such as !a in b,
 * as an error notice. Visit first skips files the shared helper marks as globally ignored. It then
 * filters the file's syntax nodes lazily with LINQ and emits one notice per match, carrying the
 * line summary, the formatted message and the node's suppression info.
 */
using OBNOZO.Sdk;
using OBNOZO.Sdk.Helpers;
using OBNOZO.Sdk.JavaScript;
using OBNOZO.Sdk.JavaScript.AjaxMin;
using OBNOZO.Sdk.Rules;
using System;
using System.Linq;

namespace OBNOZO.Rules.JavaScript.Correctness
{
    /// <summary>
    /// The rule - RuleCorrectnessNegatedInLhs
    /// Disallow negated left operand of 'in' operator.
    /// </summary>
    [RuleMetadata(typeof(CorrectnessGroup),
       CheckId = "SPC018906",
       DisplayName = "Disallow negated left operand of 'in' operator",
       Description = "This is an error, if one intended this usage it should be explicitly coerced",
       DefaultSeverity = Severity.Error,
       SharePointVersion = new[] { "12", "14", "15", "16" },
       Message = "Negated left operand of 'in' operator for '{0}' in file '{1}'",
       Resolution = @"<strong>Bad Practice</strong>
<code>if(!a in b) {
  return false;
}</code>
<strong>Good Practice</strong>
<code>if(!(a in b)) {
  return false;
}
// or if you intended to !aif(('' + !a) in b) {
  return false;
}</code>",
Links = new[] { "Disallow negated left operand of in operator (no-negated-in-lhs)", "http://eslint.org/docs/rules/no-negated-in-lhs.html" }
)]
    public class DisallowNegatedLeftOperandOfInOperator : Rule<JavaScriptFile>
    {
        public override void Visit(JavaScriptFile target, NotificationCollection notifications)
        {
            // Returning here leaves the notification collection untouched, so no node of an
            // ignored file is ever examined.
            if (JavaScriptHelper.IsGloballyIgnoredJavaScriptFile(target.FileName)) return;

            // The test is textual: the left node's ToString output must begin with '!'. So !a in b
            // matches, while !(a in b) does not, since there the whole 'in' expression is the
            // negated operand.
            var binaryOperators = target.AstAsEnumerable
                .Where(node => node is BinaryOperator)
                .Cast<BinaryOperator>()
                .Where(bo => bo.OperatorToken == JSToken.In && bo.LeftHandSide.ToString().StartsWith("!"));

            foreach (var binaryOperator in binaryOperators)
            {
                var ls = target.GetSummaryWithLineNumbers(binaryOperator);
                // The node's context fills {0} of the message template and the file's readable
                // name fills {1}.
                var msg = string.Format(this.MessageTemplate(), RuleResourceHelper.GetNotificationContext(binaryOperator), target.ReadableElementName);
                Notify(target, msg, ls, notifications, RuleResourceHelper.GetSuppressMessageInfo(binaryOperator));
            }
        }
    }
}
