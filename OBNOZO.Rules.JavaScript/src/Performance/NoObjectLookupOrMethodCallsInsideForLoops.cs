/*
 * Flags for loops whose condition has a method call or member access as its own second
 * child, typically a condition like i < foo.length. Visit skips globally ignored files and selects
 * ForNode instances for which IsOfInterest holds on the condition. It reports once per loop.
 * IsOfInterest inspects only the second child of the node it is given.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using OBNOZO.Sdk;
using OBNOZO.Sdk.JavaScript;
using OBNOZO.Sdk.JavaScript.AjaxMin;
using OBNOZO.Sdk.Rules;

namespace OBNOZO.Rules.JavaScript.Performance
{
    /// <summary>
    /// Identifies object/method lookup inside for loops.
    /// </summary>
    [RuleMetadata(typeof(PerformanceGroup),
        CheckId = "SPC228901",
        DisplayName = "Consider to not reference child methods, or values in a for loop sequence",
        Description = "This is a performance penalty, as this will generate a lookup during every loop",
        DefaultSeverity = Severity.Hint,
        SharePointVersion = new string[] { "12", "14", "15" },
        Message = "'{0}' in file '{1}' will result in a lookup in every iteration of the loop. ",
        Resolution = "Assign the length/count value to a variable externally to the loop. \r\n<strong>Bad Practice</strong>\r\n<code>for(var i = 0; i < foo.length; i++) {\r\n  foo[i] = i;\r\n}</code> \r\n<strong>Good Practice</strong>\r\n<code>var fooLength = foo.Length;\r\nfor(var i = 0; i < fooLength; i++) {\r\n  foo[i] = i;\r\n}</code>",
        Links = new string[] { }
        )]
    public class NoObjectLookupOrMethodCallsInsideForLoops : Rule<JavaScriptFile>
    {
        /// <summary>
        /// Adds a notification option for Object lookups or method calls inside for loops.
        /// </summary>
        /// <param name="target">A visited target.</param>
        /// <param name="notifications">A notification collector.</param>
        public override void Visit(JavaScriptFile target, NotificationCollection notifications)
        {
            if (!OBNOZO.Sdk.Helpers.JavaScriptHelper.IsGloballyIgnoredJavaScriptFile(target.FileName))
            {
                // Only the loop condition is tested, so a loop is reported at most once.
                var members = from node in target.AstAsEnumerable where node is ForNode select node as ForNode into fn where IsOfInterest(fn.Condition) select fn;
                foreach (var member in members)
                {
                    var summary = target.GetSummaryWithLineNumbers(member);
                    string message = string.Format(this.MessageTemplate(), RuleResourceHelper.GetNotificationContext(member), target.ReadableElementName);
                    this.Notify(target, message, summary, notifications, member.GetSuppressMessageInfo());
                }
            }
        }

        /// <summary>
        /// Verifies if node is of interest for rule.
        /// </summary>
        /// <param name="node">Node to check if of interest</param>
        /// <returns>True if node matches coondittion.</returns>
        private bool IsOfInterest(AstNode node)
        {
            // Null and childless nodes are rejected before any type test.
            if (node == null || !node.Children.Any())
            {
                return false;
            }

            List<Type> blacklist = new List<Type> { typeof(CallNode), typeof(Member) };
            // Skip(1).Take(1) yields at most the second child, so this loop runs zero or one time,
            // and a node with only one child returns false.
            foreach (var childnode in node.Children.Skip(1).Take(1))
            {
                // Example: for i < foo.length the BinaryOperator's children are i and foo.length,
                // a Member, so the loop is flagged. For foo.length > i the second child is i, and
                // nothing is reported.
                Type compareType = childnode.GetType();
                // The type comparison is exact, so subclasses of CallNode or Member would not
                // match.
                if (blacklist.Contains(compareType))
                {
                    return true;
                }
            }
            return false;
        }
    }
}
