/*
 * Reports return statements whose returned expression is a plain assignment. Visit skips globally
 * ignored files, then filters the syntax tree's return nodes by their first child and raises one
 * notification per hit. Each message fills the template's two placeholders with the node's context
 * and the file's readable name.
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
        CheckId = "SPC058911",
        DisplayName = "Consider to not allow assignment in return statements",
        Description = "Assigning values inside a return statement, can cause confusion as to the codes intent",
        SharePointVersion = new[] { "12", "14", "15", "16" },
        Message = "Consider seperating assignment and return statement for '{0}' in file '{1}'",
        Resolution = @"<strong>Bad Practice</strong>
<code>function doSomething() {
    return foo = bar + 2;
}
function doSomething() {
    return foo += 2;
}</code> 
<strong>Good Practice</strong>
<code>function doSomething() {
    return foo == bar + 2;
}
function doSomething() {
    return foo === bar + 2;
}</code>",
        Links = new[] { "Disallow Assignment in return Statement (no-return-assign)", "http://eslint.org/docs/rules/no-return-assign.html" })]
    public class NoAssignmentInReturn : Rule<JavaScriptFile>
    {
        // Only the root of the returned expression is tested, and only the JSToken.Assign token
        // counts: return foo = bar + 2 is reported, but return (foo = bar) + 1 is not. A bare
        // return; has no children, so Any() is checked before First() to keep it from throwing.
        public override void Visit(JavaScriptFile target, NotificationCollection notifications)
        {
            // This runs before the tree is walked, so an ignored file adds nothing.
            if (JavaScriptHelper.IsGloballyIgnoredJavaScriptFile(target.FileName))
            {
                return;
            }

            // Find any return node
            foreach (var cn in target.AstAsEnumerable
                .Where(node => node is ReturnNode)
                .Cast<ReturnNode>()
                .Where(cn =>
                    cn.Children.Any() && cn.Children.First() is BinaryOperator &&
                    (((BinaryOperator)cn.Children.First()).OperatorToken == JSToken.Assign)
                ))
            {

                // create pointer to file
                var summary = target.GetSummaryWithLineNumbers(cn);

                // build message
                var message = string.Format(this.MessageTemplate(), cn.GetNotificationContext(), target.ReadableElementName);
                //create notify
                Notify(target, message, summary, notifications, cn.GetSuppressMessageInfo());

            }
        }
    }
}
