/*
 * Warns about every use of the __proto__ property in a script file. Visit returns early for
 * globally ignored files, then makes two passes over the flattened syntax tree: first over member
 * accesses named __proto__, then over constant nodes whose value prints as that same text. Each
 * hit becomes its own notification with its line summary and suppression info, so member findings
 * always come before constant findings in the collection.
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
CheckId = "SPC058910",
DisplayName = "__proto__ is a reserved word",
Description = "The __proto__ property is not implemented in all browsers",
SharePointVersion = new[] { "12", "14", "15", "16" },
Message = "Consider rewriting the following statement to not use the __proto__ property for '{0}' in file '{1}'",
Resolution = @"<code>var a = obj.__proto__;
var a = obj['__proto__'];
</code> 
<strong>Good Practice</strong>
<code>var a = Object.getPrototypeOf(obj);</code>",
Links = new[] { "Disallow Use of proto (no-proto)", "http://eslint.org/docs/rules/no-proto.html" })]
    public class NoProto : Rule<JavaScriptFile>
    {
        // The constant pass compares the value's ToString() with __proto__ for any constant, not
        // only one used as an index, so a plain string literal holding that text is reported as
        // well. Constants with a null value are skipped before ToString() is called.
        public override void Visit(JavaScriptFile target, NotificationCollection notifications)
        {
            if (JavaScriptHelper.IsGloballyIgnoredJavaScriptFile(target.FileName))
            {
                return;
            }

            // Find all __proto__ properties
            foreach (Member cn in target.AstAsEnumerable
                .Where(node => node is Member)
                .Cast<Member>()
                .Where(cn => cn.Name == "__proto__"))
            {
                // create pointer to file
                var summary = target.GetSummaryWithLineNumbers(cn);

                // build message
                var message = string.Format(this.MessageTemplate(), cn.GetNotificationContext(), target.ReadableElementName);
                //create notify
                Notify(target, message, summary, notifications, cn.GetSuppressMessageInfo());

            }

            // find all __proto__ properties on constants e.g. obj['__proto__']
            foreach (ConstantWrapper cn in target.AstAsEnumerable
                .Where(node => node is ConstantWrapper)
                .Cast<ConstantWrapper>()
                .Where(cn => cn.Value != null && cn.Value.ToString() == "__proto__"))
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
