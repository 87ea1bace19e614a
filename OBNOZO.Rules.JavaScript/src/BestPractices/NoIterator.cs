/*
 * Gives a warning wherever the __iterator__ property appears in a script. After the
 * globally-ignored check, Visit scans the flattened syntax tree twice: once for member nodes with
 * that name, as in foo.__iterator__, and once for constant nodes whose value converts to that
 * text. Both passes report through the same template, filling {0} with the node's context and {1}
 * with the file's readable name.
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
DefaultSeverity = Severity.Warning,
CheckId = "SPC058905",
DisplayName = "__iterator__ is a reserved word",
Description = "The __iterator__ property is not implemented in all browsers",
SharePointVersion = new[] { "12", "14", "15", "16" },
Message = "Consider rewriting the following statement to not use the __iterator__ property for '{0}' in file '{1}'",
Resolution = @"<strong>Bad Practice</strong>
<code>Foo.prototype.__iterator__ = function() {
  return new FooIterator(this);
};
foo.__iterator__ = function () {};
foo[""__iterator__""] = function () {};</code>",
Links = new[] { "Disallow Iterator (no-iterator)", "http://eslint.org/docs/rules/no-iterator.html" })]
    public class NoIterator : Rule<JavaScriptFile>
    {
        // Because the passes run in order, a file that uses the property twice by name and once as
        // a quoted string yields three notifications, with the two member hits first. The constant
        // test needs a non-null value and an exact, case-sensitive match of its ToString() text.
        public override void Visit(JavaScriptFile target, NotificationCollection notifications)
        {
            if (JavaScriptHelper.IsGloballyIgnoredJavaScriptFile(target.FileName))
            {
                return;
            }


            // Find all __iterator__ properties
            foreach (Member cn in target.AstAsEnumerable
                .Where(node => node is Member)
                .Cast<Member>()
                .Where(cn => cn.Name == "__iterator__"))
            {
                // create pointer to file
                var summary = target.GetSummaryWithLineNumbers(cn);

                // build message
                var message = string.Format(this.MessageTemplate(), cn.GetNotificationContext(), target.ReadableElementName);
                //create notify
                Notify(target, message, summary, notifications, cn.GetSuppressMessageInfo());

            }

            // find all __iterator__ properties on constants e.g. obj['__iterator__']
            foreach (ConstantWrapper cn in target.AstAsEnumerable
                .Where(node => node is ConstantWrapper)
                .Cast<ConstantWrapper>()
                .Where(cn => cn.Value != null && cn.Value.ToString() == "__iterator__"))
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
