/*
 * Flags JavaScript bindings named ctx, a name the rule treats as reserved in SharePoint's global
 * scope. Visit skips globally ignored files and walks the AST for BindingIdentifier nodes whose
 * name is in the blacklist. Each match is reported with its own location and suppression info.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using OBNOZO.Sdk;
using OBNOZO.Sdk.JavaScript;
using OBNOZO.Sdk.JavaScript.AjaxMin;
using OBNOZO.Sdk.Rules;

namespace OBNOZO.Rules.JavaScript.Supportability
{
    /// <summary>
    /// Identifies variable names reserved in SharePoint Context, and warns about collision.
    /// </summary>
    [RuleMetadata(typeof(SupportabilityGroup),
        CheckId = "SPC038903",
        DisplayName = "Variable names considered reserved for SharePoint",
        Description = "Some variable names are considered reserved in SharePoint Context",
        DefaultSeverity = Severity.Warning,
        SharePointVersion = new string[] { "15", "16" },
        Message = "Consider replacing '{0}' in file '{1}', so it doesn't collide with the SharePoint global namespace version",
        Resolution = "<strong>Bad Practice</strong>\r\n<code>var ctx = getContextForWeb(webUrl);\r\n</code>\r\n<strong>Good Practice</strong>\r\n<code>// Note when minified the Namespace will be renamed by some minifiers\r\nComponentNamespace.ctx = ComponentNameSpace.getContextForWeb(ComponentNameSpace.webUrl);</code>\r\n",
        Links = new string[] { }
        )]
    public class ReservedWordsInSharePointJS : Rule<JavaScriptFile>
    {
        /// <summary>
        /// Adds a notification for usage of ctx.
        /// </summary>
        /// <param name="target">A visited target.</param>
        /// <param name="notifications">A notification collector.</param>
        public override void Visit(JavaScriptFile target, NotificationCollection notifications)
        {
            if (!OBNOZO.Sdk.Helpers.JavaScriptHelper.IsGloballyIgnoredJavaScriptFile(target.FileName))
            {
                // Adding a name to this list extends the rule. The comparison is exact and
                // case-sensitive, so Ctx or context are not reported.
                List<string> blacklist = new List<string> { "ctx" };

                // Only BindingIdentifier nodes are inspected, so a read of ctx that is parsed as a
                // different node type is not reported. Each binding gives one notification.
                var members = from node in target.AstAsEnumerable where node is BindingIdentifier select node as BindingIdentifier into bi where blacklist.Contains(bi.Name) select bi;
                foreach (var member in members)
                {
                    // The location is that of the binding identifier itself.
                    var summary = target.GetSummaryWithLineNumbers(member);
                    string message = string.Format(this.MessageTemplate(), RuleResourceHelper.GetNotificationContext(member), target.ReadableElementName);
                    // Suppression is taken from the identifier node rather than from the file.
                    this.Notify(target, message, summary, notifications, member.GetSuppressMessageInfo());
                }
            }
        }
    }
}
