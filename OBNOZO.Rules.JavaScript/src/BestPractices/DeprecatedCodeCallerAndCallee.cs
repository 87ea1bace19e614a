/*
 * Flags every property access named callee or caller in a script file, with one notification per
 * occurrence. Visit first skips files the helper marks as globally ignored, then walks the
 * flattened syntax tree. For each match it formats the message from the node's context and the
 * file's readable name, and it passes the node's suppression info along with it.
 */
using System.Linq;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Helpers;
using OBNOZO.Sdk.JavaScript;
using OBNOZO.Sdk.JavaScript.AjaxMin;
using OBNOZO.Sdk.Rules;

namespace OBNOZO.Rules.JavaScript.BestPractices
{
    [RuleMetadata(typeof(BestPracticesGroup),
        DefaultSeverity = Severity.Information,
        CheckId = "SPC058902",
        DisplayName = "Consider not using 'arguments.callee' and arguments.caller'",
        Description = "Consider not using 'arguments.callee' and 'arguments.caller', these have been deprecated to allow for code optimisations in JavaScript. Consider replacing with a recursive callback were required",
        SharePointVersion = new[] {"12", "14", "15", "16"},
        Message = "Consider not using deprecated code, 'arguments.callee' and 'arguments.caller' for '{0}' in file '{1}'",
        Resolution = @"<strong>Bad Practice</strong>
<code>function foo(n) {
    if (n <= 0) {
      return;
    }
    arguments.callee(n - 1);
}
</code>
<strong>Good Practice</strong>
<code>function foo(n) {
    if (n <= 0) {
      return;
    }
    foo(n - 1);
}
</code>",
        Links = new[] { "Disallow Use of caller/callee (no-caller)", "http://eslint.org/docs/rules/no-caller.html" })]
    public class DeprecatedCodeCallerAndCallee : Rule<JavaScriptFile>
    {
        // The match is by member name alone, whatever object the member is read from, so
        // obj.caller is reported just as arguments.caller is; a file with three such accesses
        // yields three notifications.
        public override void Visit(JavaScriptFile target, NotificationCollection notifications)
        {
            // This check runs before the tree is walked, so an ignored file adds nothing to the
            // collection.
            if (JavaScriptHelper.IsGloballyIgnoredJavaScriptFile(target.FileName))
            {
                return;
            }

            // find all code statements using the arguments.callee or the arguments.caller on object
            foreach (var memberNode in target.AstAsEnumerable
                .Where(node => node is Member)
                .Cast<Member>()
                .Where(m => m.Name == "callee" || m.Name == "caller"))
            {

                // create pointer to file
                var summary = target.GetSummaryWithLineNumbers(memberNode);
                // build message
                var message = string.Format(this.MessageTemplate(), memberNode.GetNotificationContext(), target.ReadableElementName);
                //create notify
                Notify(target, message, summary, notifications, memberNode.GetSuppressMessageInfo());

            }
        }
    }
}
