/*
 * Reports each block statement whose braces are not forced and whose direct parent is an if,
 * do-while, while, for or for-in node, one low-severity notification per block. Visit walks the
 * whole parsed tree of a script file once, keeps Block nodes, and asks IsOfInterest about each
 * block's parent. Files the helper marks as globally ignored are skipped before the tree is
 * touched.
 */
using System;
using System.Linq;
using AjaxMin = OBNOZO.Sdk.JavaScript.AjaxMin;

namespace OBNOZO.Rules.JavaScript.CodingStyle
{
    using System.Collections.Generic;
    using OBNOZO.Sdk;
    using OBNOZO.Sdk.Helpers;
    using OBNOZO.Sdk.JavaScript;
    using OBNOZO.Sdk.Rules;

    [RuleMetadata(
        typeof(CodingStyleGroup),
        CheckId = "SPC218901",
        DefaultSeverity = Severity.Low,
        DisplayName = "Consider following curly brace conventions",
        Description = "Consider using curly brace convensions for all if, while, and for block",
        Message = "Consider using curly brackets for '{0}' in file '{1}'",
        Resolution =
                    @"Change all 'if', 'while' and 'for' blocks to use curly braces in code blocks. 
<strong>Bad Practice</strong> 
<code>// No curly braces used 
if (foo) return;</code> 
<strong>Good Practice</strong> 
<code>if (foo) {  
   return; 
}</code>",
        SharePointVersion = new[] { "12", "14", "15", "16" },
        Links = new[]
                    {
                        "ESLinet Require Following Curly Brace Conventions",
                        "http://eslint.org/docs/rules/curly.html",
                    })]
    public class ConsiderFollowingCurlyBraceConventions : Rule<JavaScriptFile>
    {
        public override void Visit(JavaScriptFile target, NotificationCollection notifications)
        {
            // Checked first, so an ignored file yields no notifications and its tree is never
            // read.
            if (JavaScriptHelper.IsGloballyIgnoredJavaScriptFile(target.FileName)) return;
            // Only blocks with ForceBraces unset are kept, and only when the parent test passes.
            // The Cast cannot fail because the preceding Where keeps Block nodes only.
            foreach (var blockStatement in target.AstAsEnumerable.Where(node => node is AjaxMin.Block).Cast<AjaxMin.Block>()
                .Where(op => !op.ForceBraces && IsOfInterest(op.Parent)))
            {
                var summary = target.GetSummaryWithLineNumbers(blockStatement);
                var message = string.Format(this.MessageTemplate(),
                                                RuleResourceHelper.GetNotificationContext(blockStatement), target.ReadableElementName);
                this.Notify(target, message, summary, notifications, blockStatement.GetSuppressMessageInfo());
            }
        }

        // Compares the exact runtime type, so a subclass of a listed node type would not count. A
        // block with no parent gives a null node here and is never reported.
        private bool IsOfInterest(AjaxMin.AstNode node)
        {
            if (node == null) return false;
            var preferredNodes = new List<Type>
            {
                typeof(AjaxMin.IfNode),
                typeof(AjaxMin.DoWhile),
                typeof(AjaxMin.WhileNode),
                typeof(AjaxMin.ForNode),
                typeof(AjaxMin.ForIn)
            };
            var nodeType = node.GetType();
            return preferredNodes.Contains(nodeType);
        }
    }
}
