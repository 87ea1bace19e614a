/*
 * Reports every comma-operator node in a script file's parsed tree, with no further condition on
 * where the sequence appears. Visit returns early for globally ignored files. For each comma
 * operator it builds a line summary and a message and raises one medium-severity notification.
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
        CheckId = "SPC028904",
        DefaultSeverity = Severity.Medium,
        DisplayName = "Consider to disallow use of Comma Operator",
        Description = "The comma operator used in sequences can cause confusion what the code should actually return",
        Message = "Consider splitting statement '{0}' in file '{1}', as this can cause confusion as to what the code should return",
        Resolution =
            @"<strong>Bad Practice</strong>
<code>var a = (3, 5); // a = 5</code>
<strong>Good Practice</strong>
<code>var a = 5;</code>",
        SharePointVersion = new[] { "12", "14", "15", "16" },
        Links = new[]
        {
            "Disallow Use of Comma Operator (no-sequences)",
            "http://eslint.org/docs/rules/no-sequences.html"
        })]

    public class NoCommaOperator : Rule<JavaScriptFile>
    {
        public override void Visit(JavaScriptFile target, NotificationCollection notifications)
        {
            if (JavaScriptHelper.IsGloballyIgnoredJavaScriptFile(target.FileName)) return;
            // The loop variable is typed as the base node, so no Cast is needed. Every node the
            // tree exposes as a comma operator yields its own notification.
            foreach (AjaxMin.AstNode callNode in target.AstAsEnumerable.Where(node => node is AjaxMin.CommaOperator))
            {
                var summary = target.GetSummaryWithLineNumbers(callNode);
                // {0} receives the node's context and {1} the file's readable name.
                var message = string.Format(this.MessageTemplate(),
                                                RuleResourceHelper.GetNotificationContext(callNode), target.ReadableElementName);
                this.Notify(target, message, summary, notifications, callNode.GetSuppressMessageInfo());
            }
        }
    }
}
