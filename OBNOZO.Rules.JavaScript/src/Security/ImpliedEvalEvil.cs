/*
 * Reports setTimeout and setInterval calls that are given a constant where a function would go.
 * Visit skips globally ignored files and collects call nodes whose callee text equals one of the
 * two names. It passes each one to IsOfInterest, which checks the shape of the call's children,
 * and every call passing both tests gets one critical notification.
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
    using System.Collections.Generic;

    [RuleMetadata(
        typeof(SecurityGroup),
        CheckId = "SPC028902",
        DefaultSeverity = Severity.Critical,
        DisplayName = "Use of implied eval can compromise site security",
        Description = "Use of implied eval, and eval type functions causes severe security cross site scripting attack loopholes, on the site",
        Message = "Consider rewriting the following statement to not require code evaluation '{0}' in file '{1}'",
        Resolution =
            @"<strong>Bad Practice</strong>
<code>setTimeout(""alert('Hi!');"", 100);</code>
<strong>Good Practice</strong>
<code>setTimeout(function() {
  alert(""Hi!"");
}, 100);</code>",
        SharePointVersion = new[] { "12", "14", "15", "16" },
        Links = new[]
        {
            "Disallow Implied eval() (no-implied-eval)",
            "http://eslint.org/docs/rules/no-implied-eval.html"
        })]
    public class ImpliedEvalEvil : Rule<JavaScriptFile>
    {
        public override void Visit(JavaScriptFile target, NotificationCollection notifications)
        {
            if (JavaScriptHelper.IsGloballyIgnoredJavaScriptFile(target.FileName)) return;
            // The match is exact and case-sensitive against the callee's string form, so only
            // unqualified names written this way match.
            var blackList = new List<string> { "setTimeout", "setInterval" };
            foreach (var callNode in target.AstAsEnumerable.Where(node => node is AjaxMin.CallNode).Cast<AjaxMin.CallNode>()
                .Where(cn => blackList.Contains(cn.Function.ToString()) && IsOfInterest(cn)))
            {
                var summary = target.GetSummaryWithLineNumbers(callNode);
                var message = string.Format(this.MessageTemplate(),
                                                RuleResourceHelper.GetNotificationContext(callNode), target.ReadableElementName);
                this.Notify(target, message, summary, notifications, callNode.GetSuppressMessageInfo());
            }
        }

        // Looks two levels down, at the call's last child and then that child's first child. It
        // returns true only when that node's exact runtime type is a constant node, so a function
        // expression or an identifier there is not reported.
        private bool IsOfInterest(AjaxMin.AstNode node)
        {
            if (node == null) return false;
            // Each guard returns false rather than letting Last or First throw on an empty child
            // sequence.
            if (!node.Children.Any()) return false;
            if (!node.Children.Last().Children.Any()) return false;
            var nodeType = node.Children.Last().Children.First().GetType();
            return typeof(AjaxMin.ConstantWrapper) == nodeType;
        }
    }

}
