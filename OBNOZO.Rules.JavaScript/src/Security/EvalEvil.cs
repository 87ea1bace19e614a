/*
 * Reports every call whose callee renders exactly as eval, in any script file not globally
 * ignored. Visit walks the file's parsed tree once, keeps call nodes and compares the callee's
 * string form with the name. It raises one critical notification per matching call, with its line
 * summary and suppression info.
 */
using System.Linq;
using AjaxMin = OBNOZO.Sdk.JavaScript.AjaxMin;

namespace OBNOZO.Rules.JavaScript.Security
{
    using OBNOZO.Sdk;
    using OBNOZO.Sdk.Helpers;
    using OBNOZO.Sdk.JavaScript;
    using OBNOZO.Sdk.Rules;

    [RuleMetadata(
        typeof(SecurityGroup),
        CheckId = "SPC028901",
        DefaultSeverity = Severity.Critical,
        DisplayName = "Use of eval can compromise site security",
        Description = "Use of eval, and eval type functions causes severe security cross site scripting attack loopholes, on the site",
        Message = "Consider rewriting the statement '{0}' to not require eval in file '{1}'",
        Resolution =
            @"<strong>Bad Practice</strong>
<code>eval('alert(""hi"");');</code>",
        SharePointVersion = new[] { "12", "14", "15", "16" },
        Links = new[]
        {
                      "Disallow eval() (no-eval)",
                      "http://eslint.org/docs/rules/no-eval.html"
        })]

    public class EvalEvil : Rule<JavaScriptFile>
    {
        public override void Visit(JavaScriptFile target, NotificationCollection notifications)
        {
            if (JavaScriptHelper.IsGloballyIgnoredJavaScriptFile(target.FileName)) return;
            foreach (var callNode in target.AstAsEnumerable.Where(node => node is AjaxMin.CallNode).Cast<AjaxMin.CallNode>()
                .Where(cn => cn.Function.ToString() == "eval"))
            {
                var summary = target.GetSummaryWithLineNumbers(callNode);
                // {0} carries the call's context and {1} the readable file name.
                var message = string.Format(this.MessageTemplate(),
                                                RuleResourceHelper.GetNotificationContext(callNode), target.ReadableElementName);
                this.Notify(target, message, summary, notifications, callNode.GetSuppressMessageInfo());

            }
        }
    }
}
