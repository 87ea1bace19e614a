/*
 * Reports calls to the blocking browser dialogs prompt, alert and confirm in a script file. Visit
 * skips globally ignored files and walks every node of the parsed tree. It keeps call nodes whose
 * callee renders to one of the three names and raises one medium-severity notification per call,
 * with the call's line summary and suppression info.
 */
using System;
using System.Linq;
using AjaxMin = OBNOZO.Sdk.JavaScript.AjaxMin;

namespace OBNOZO.Rules.JavaScript.UX
{
    using OBNOZO.Sdk;
    using OBNOZO.Sdk.Helpers;
    using OBNOZO.Sdk.JavaScript;
    using OBNOZO.Sdk.Rules;
    using System.Collections.Generic;

    [RuleMetadata(
        typeof(UXGroup),
        CheckId = "SPC198901",
        DefaultSeverity = Severity.Medium,
        DisplayName = "Consider to not use Alert, Confirm and Prompt messages boxes in production code",
        Description = "Consider to not use Alert, Confirm and Prompt messages boxes in production code, as these are considered bad usability",
        Message = "Consider replacing call '{0}' with Dialog Boxes in page messages or callouts, in file '{1}'",
        Resolution =
            @"<strong>Bad Practice</strong>
<code>alert(""here!"");
confirm(""Are you sure?"");
prompt(""What's your name?"", ""John Doe"");</code>
<strong>Good Practice</strong>
<code>// use an HTML container to show your alert
alertAreaElement.innerHTML = ""here!"";
</code>",
        SharePointVersion = new[] { "12", "14", "15", "16" },
        Links = new[]
        {
                      "MSDN: SP.UI.Notify Methods",
                      "http://msdn.microsoft.com/en-us/library/office/ee658473(v=office.14).aspx",
                      "Disallow Use of caller/callee (no-caller)",
                      "http://eslint.org/docs/rules/no-alert.html"
        })]

    public class PopupMessagesArePoorUsability : Rule<JavaScriptFile>
    {
        public override void Visit(JavaScriptFile target, NotificationCollection notifications)
        {
            if (JavaScriptHelper.IsGloballyIgnoredJavaScriptFile(target.FileName)) return;
            // The names are matched with exact, case-sensitive equality against the callee's
            // ToString output. A callee rendering as Alert, or with any qualifier before the name,
            // equals no entry and is not reported.
            var blacklist = new List<string> { "prompt", "alert", "confirm" };
            foreach (var callNode in target.AstAsEnumerable.Where(node => node is AjaxMin.CallNode).Cast<AjaxMin.CallNode>()
                .Where(cn => blacklist.Contains(cn.Function.ToString())))
            {
                var summary = target.GetSummaryWithLineNumbers(callNode);
                // The call's context fills {0} of the message template and the file's readable
                // name fills {1}.
                var message = string.Format(this.MessageTemplate(),
                                                RuleResourceHelper.GetNotificationContext(callNode), target.ReadableElementName);
                this.Notify(target, message, summary, notifications, callNode.GetSuppressMessageInfo());
            }
        }
    }
}
