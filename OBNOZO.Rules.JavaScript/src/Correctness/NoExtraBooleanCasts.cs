/*
 * Flags logical negations that sit directly inside another logical negation, the double
 * negation !!foo. Ignored files are skipped. Matching nodes are found by walking all
 * of the file's syntax nodes, and each one yields a notice built from its line summary, context
 * text and suppression info.
 */
using OBNOZO.Sdk;
using OBNOZO.Sdk.Helpers;
using OBNOZO.Sdk.JavaScript;
using OBNOZO.Sdk.JavaScript.AjaxMin;
using OBNOZO.Sdk.Rules;
using System.Linq;

namespace OBNOZO.Rules.JavaScript.Correctness
{
    /// <summary>
    /// Disallow extra boolean casts.
    /// </summary>
    [RuleMetadata(typeof(CorrectnessGroup),
       CheckId = "SPC018905",
       DisplayName = "Consider to disallow extra boolean casts",
       Description = @"In contexts such as an if statement's test where the result of the expression will already be coerced to a Boolean, casting to a Boolean via double negation (!!) is unnecessary.",
       DefaultSeverity = Severity.Error,
       SharePointVersion = new[] { "12", "14", "15", "16" },
       Message = "Duplicate boolean cast may be an accidental error for '{0}' in file '{1}'",
       Resolution = @"<strong>Bad Practice</strong>
<code>if(!!foo) {
  return false;
}</code>
<strong>Good Practice</strong>
<code>if(foo) {
  return true;
}
if(!foo) {
  return false;
}
</code>",
Links = new[] { "Disallow Extra Boolean Casts (no-extra-boolean-cast)", "http://eslint.org/docs/rules/no-extra-boolean-cast.html" }
)]
    public class NoExtraBooleanCasts : Rule<JavaScriptFile>
    {
        public override void Visit(JavaScriptFile target, NotificationCollection notifications)
        {
            if (JavaScriptHelper.IsGloballyIgnoredJavaScriptFile(target.FileName)) return;

            // Both operators must be logical negations, and the inner node is the one
            // reported: in !!foo the outer ! is the parent, so !foo becomes the notice. Three
            // stacked operators therefore give two notices.
            var unaryOperators = target.AstAsEnumerable
                .Where(node => node is UnaryOperator && ((UnaryOperator)node).OperatorToken == JSToken.LogicalNot
                    && node.Parent is UnaryOperator && ((UnaryOperator)node.Parent).OperatorToken == JSToken.LogicalNot);

            foreach (var unaryOperator in unaryOperators)
            {
                var ls = target.GetSummaryWithLineNumbers(unaryOperator);
                // {0} comes from the reported node's context and {1} from the file's readable
                // name.
                var msg = string.Format(this.MessageTemplate(), RuleResourceHelper.GetNotificationContext(unaryOperator), target.ReadableElementName);
                Notify(target, msg, ls, notifications, RuleResourceHelper.GetSuppressMessageInfo(unaryOperator));
            }
        }
    }
}
