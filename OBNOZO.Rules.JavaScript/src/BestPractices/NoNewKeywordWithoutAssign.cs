/*
 * Reports new expressions whose result is discarded. Visit skips globally ignored files, keeps
 * only constructor call nodes, and lets IsOfInterest decide from the parent node alone whether the
 * new object is used.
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
    CheckId = "SPC058907",
    DisplayName = "Do not use new keyword without assignment",
    Description = "This creates an object without assignment to a variable",
    SharePointVersion = new[] { "12", "14", "15", "16" },
    Message = "Consider assigning the new object to a variable for usage for '{0}' in file '{1}'",
    Resolution = @"<strong>Bad Practice</strong>
<code>new Foo();</code> 
<strong>Good Practice</strong>
<code>var thing = new foo();

// Foo() on its own can also be not considered a warning
Foo();</code>",
    Links = new[] { "Disallow new For Side Effects (no-new)", "http://eslint.org/docs/rules/no-new.html" })]
    public class NoNewKeywordWithoutAssign : Rule<JavaScriptFile>
    {
        public override void Visit(JavaScriptFile target, NotificationCollection notifications)
        {
            if (JavaScriptHelper.IsGloballyIgnoredJavaScriptFile(target.FileName))
            {
                return;
            }
        
            // A statement such as new Foo(); has a Block parent and is reported, while in var
            // thing = new Foo(); the parent is not a Block, so it passes. Plain calls such as
            // Foo(); are never considered because their IsConstructor is false.
            foreach (CallNode cn in target.AstAsEnumerable
                .Where(node => node is CallNode)
                .Cast<CallNode>()
                .Where(cn => cn.IsConstructor && IsOfInterest(cn.Parent)))
            {
                // create pointer to file
                var summary = target.GetSummaryWithLineNumbers(cn);

                // build message
                var message = string.Format(this.MessageTemplate(), cn.GetNotificationContext(), target.ReadableElementName);
                //create notify
                Notify(target, message, summary, notifications, cn.GetSuppressMessageInfo());

            }
        }

        // A null parent counts as discarded, and the type test is exact, so a node whose parent is
        // of a type derived from Block returns false.
        private bool IsOfInterest(AstNode node)
        {
            if (node == null)
            {
                return true;
            }

            return node.GetType() == typeof(Block);
        }
    }
}
