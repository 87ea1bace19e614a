/*
 * Flags every reference to the identifier $ in a JavaScript file, which the rule metadata ties to
 * SharePoint version 14. Visit skips globally ignored files and collects Lookup nodes whose name
 * is in the blacklist. Each one is reported with its own location and suppression info.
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
    /// Identify usage of the $(function(){}) pattern in SharePoint 2010.
    /// </summary>
    [RuleMetadata(typeof(SupportabilityGroup),
        CheckId = "SPC038905",
        DisplayName = "Consider to not use $",
        Description = "Consider to not use $ in your code in SharePoint 2010 directory. The $ variable is registered by SharePoint for the CMS Site Manager, and the Asset Portal Browser.",
        DefaultSeverity = Severity.Warning,
        SharePointVersion = new string[] { "14" },
        Message = "Consider replacing '{0}' with a noconflict 'jquery' in file '{1}' with a no-conflict variable",
        Resolution = "<strong>Bad Practice</strong>\r\n<code>$.ready(function(){\r\n  a = v $('foo');\r\n});</code> \r\n<strong>Good Practice</strong>\r\n<code>jQuery.noConflict();\r\njQuery.ready(function(){\r\n  a = v $('foo');\r\n});</code>",
        Links = new string[] {  }
        )]
    public class NoDollarInSharePoint2010 : Rule<JavaScriptFile>
    {
        /// <summary>
        /// Adds a notification for usage of $.
        /// </summary>
        /// <param name="target">A visited target.</param>
        /// <param name="notifications">A notification collector.</param>
        public override void Visit(JavaScriptFile target, NotificationCollection notifications)
        {
            if (!OBNOZO.Sdk.Helpers.JavaScriptHelper.IsGloballyIgnoredJavaScriptFile(target.FileName))
            {
                // Names must match exactly, so jQuery, $j or $$ are not reported.
                List<string> blacklist = new List<string> { "$" };

                // Only Lookup nodes are tested, so a property named $ reached through a member
                // access such as obj.$ is not matched by this query.
                var members = from node in target.AstAsEnumerable where node is Lookup select node as Lookup into m where blacklist.Contains(m.Name) select m;
                // Every reference counts separately: $('a'); $('b'); produces two notifications.
                foreach (var member in members)
                {
                    var summary = target.GetSummaryWithLineNumbers(member);
                    // {0} is the lookup's notification context and {1} the file's readable name.
                    string message = string.Format(this.MessageTemplate(), RuleResourceHelper.GetNotificationContext(member), target.ReadableElementName);
                    this.Notify(target, message, summary, notifications, member.GetSuppressMessageInfo());
                }
            }
        }
    }
}
