/*
 * Reports objects built with new from the String, Number or Boolean wrappers. Visit skips globally
 * ignored files, then filters the syntax tree's constructor calls by the text of the called
 * function and adds one notification per match.
 */
using System.Collections.Generic;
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
        CheckId = "SPC058909",
        DisplayName = "Consider to disallow primitive wrapper instances",
        Description = "Objects created from primitive wrappers, are not the same as the primitives themseleves, and used only internally",
        SharePointVersion = new[] { "12", "14", "15", "16" },
        Message = "Consider replacing with a primitive assignment for '{0}' in file '{1}'",
        Resolution = @"<strong>Bad Practice</strong>
<code>var stringObject = new String('Hello world');var numberObject = new Number(33);var booleanObject = new Boolean(false);var stringObject = new String;var numberObject = new Number;var booleanObject = new Boolean;</code> 
<strong>Good Practice</strong>
<code>var text = String(someValue);var num = Number(someValue);var object = new MyString();</code>",
        Links = new[] { "Disallow Function Constructor (no-new-func)", "http://eslint.org/docs/rules/no-new-func.html" })]
    public class DisallowPrimitiveWrapperInstances : Rule<JavaScriptFile>
    {
        public override void Visit(JavaScriptFile target, NotificationCollection notifications)
        {
            if (JavaScriptHelper.IsGloballyIgnoredJavaScriptFile(target.FileName))
            {
                return;
            }

            // The list is built on each Visit and checked with List.Contains, an exact,
            // case-sensitive string match: a callee printing as String is reported, while one
            // printing as string or as a longer qualified text is not.
            var blackList = new List<string> { "String", "Number", "Boolean" };

            // Calls without new, such as String(someValue), have IsConstructor false and are never
            // reported. Provided the callee's ToString() yields the bare name, new String('Hello
            // world') and new Number(33) each add a notification.
            foreach (CallNode cn in target.AstAsEnumerable
                .Where(node => node is CallNode)
                .Cast<CallNode>()
                .Where(cn => cn.IsConstructor && blackList.Contains(cn.Function.ToString())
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
