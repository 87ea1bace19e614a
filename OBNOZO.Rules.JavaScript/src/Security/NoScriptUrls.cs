/*
 * Reports string literals anywhere in a script file's parsed tree that begin with a script URL
 * scheme, ignoring case. Visit skips globally ignored files and keeps constant nodes that are
 * string literals. It tests their lowered text and raises one critical notification per matching
 * literal.
 */
using System;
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
        CheckId = "SPC028903",
        DefaultSeverity = Severity.Critical,
        DisplayName = "Disallow use of script URLs",
        Description = "This causes the browser to eval the code target, opening up a point for a cross site scripting attack",
        Message = "Use event binding instead of script URLs for '{0}' in file '{1}'",
        Resolution =
            @"<strong>Bad Practice</strong>
<code>eval('function foo() { alert(""Hello World!""); }');
foo();
</code>",
        SharePointVersion = new[] { "12", "14", "15", "16" },
        Links = new[]
        {
                      "Disallow Script URLs (no-script-url)",
                      "http://eslint.org/docs/rules/no-script-url.html"
        })]

    public class NoScriptUrls : Rule<JavaScriptFile>
    {
        public override void Visit(JavaScriptFile target, NotificationCollection notifications)
        {
            if(JavaScriptHelper.IsGloballyIgnoredJavaScriptFile(target.FileName)) return;
            // IsStringLiteral is tested first, so Value is turned into text only for string
            // constants. Lowering before StartsWith makes JAVASCRIPT:void(0) match like
            // javascript:void(0). Text that contains the scheme only later in the string is not
            // reported.
            foreach (var constantWrapper in target.AstAsEnumerable.Where(node => node is AjaxMin.ConstantWrapper).Cast<AjaxMin.ConstantWrapper>()
                .Where(cw => cw.IsStringLiteral && cw.Value.ToString().ToLower().StartsWith("javascript:")))
            {
                var summary = target.GetSummaryWithLineNumbers(constantWrapper);
                var message = string.Format(this.MessageTemplate(),
                                                RuleResourceHelper.GetNotificationContext(constantWrapper), target.ReadableElementName);
                // The literal's own suppression info travels with the notification.
                this.Notify(target, message, summary, notifications, constantWrapper.GetSuppressMessageInfo());
            }
        }
    }
}
