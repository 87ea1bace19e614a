/*
 * Flags every member access written as document.all in a JavaScript file, with one notification
 * per occurrence. The file name is first checked against the global ignore list. The AST is then
 * walked, Member nodes are matched by their context text, and each match becomes a located,
 * formatted notification.
 */
using System.Linq;
using OBNOZO.Sdk;
using OBNOZO.Sdk.JavaScript;
using OBNOZO.Sdk.JavaScript.AjaxMin;
using OBNOZO.Sdk.Rules;

namespace OBNOZO.Rules.JavaScript.Supportability
{
    /// <summary>
    /// Identifies and warns about document.all checks, only IE8 and below have defined this ability.
    /// </summary>
    [RuleMetadata(typeof(SupportabilityGroup),
        CheckId = "SPC038906",
        DisplayName = "Warning, document.all only works in IE8",
        Description = "Warning, document.all only works in IE8, and is not supported in ECMAScript",
        DefaultSeverity = Severity.Warning,
        SharePointVersion = new string[] { "12", "14", "15", "16" },
        Message = "Warning, document.all only works in IE8 for '{0}' in file '{1}'",
        Resolution = "<strong>Bad Practice</strong>\r\n<code>var foo = document.all;</code>",
        Links = new string[] { }
        )]
    public class DocumentAllIE8Only : Rule<JavaScriptFile>
    {
        /// <summary>
        /// Adds a notification for use of document.all.
        /// </summary>
        /// <param name="target">A visited target.</param>
        /// <param name="notifications">A notification collector.</param>
        public override void Visit(JavaScriptFile target, NotificationCollection notifications)
        {
            // A globally ignored file produces no notifications at all.
            if (!OBNOZO.Sdk.Helpers.JavaScriptHelper.IsGloballyIgnoredJavaScriptFile(target.FileName))
            {

                // The comparison uses the node's full context text, so only a Member whose text is
                // exactly document.all is reported.
                foreach (var member in from node in target.AstAsEnumerable where node is Member select node as Member into m where m.Context.ToString() == "document.all" select m)
                {
                    var summary = target.GetSummaryWithLineNumbers(member);
                    // {0} receives the node's notification context and {1} the file's readable
                    // name, matching the Message template.
                    string message = string.Format(this.MessageTemplate(), RuleResourceHelper.GetNotificationContext(member), target.ReadableElementName);
                    // Suppression is read from the file, so this call does not use suppression
                    // info from the member node.
                    this.Notify(target, message, summary, notifications, target.GetSuppressMessageInfo());
                }
            }
        }
    }
}
