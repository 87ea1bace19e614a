/*
 * Flags null and undefined constants that are operands of a binary operator, which is the shape of
 * hand-written checks like foo === null. Visit skips globally ignored files, then walks every
 * ConstantWrapper in the AST. Each match is reported with its location and the constant's own
 * suppression info.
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
    /// Identifies type checks for null or undefined.
    /// </summary>
    [RuleMetadata(typeof(SupportabilityGroup),
        CheckId = "SPC038904",
        DisplayName = "Consider to use built in helper method, instead of type checking null, and undefined",
        Description = "Consider to use built in helper method from SharePoint (SP.ScriptUtility isNullOrEmptyString, isNullorUndefined, isUndefined and truncateToInt), instead of type checking null, and undefined",
        DefaultSeverity = Severity.Warning,
        SharePointVersion = new string[] { "15", "16" },
        Message = "Consider replacing '{0}' in file '{1}' with a call to the appropiate SharePoint helper method",
        Resolution = "<strong>Bad Practice</strong>\r\n<code>if(typeof foo == 'undefined' || foo === null) {\r\n  return false;\r\n}\r\n</code>\r\n<strong>Good Practice</strong>\r\n<code>if(SP.ScriptUtility.isNullOrEmptyString(foo)) {\r\n  return false';\r\n}\r\n</code>\r\n",
        Links = new[] { "MSDN: SP.ScriptUtility Class", "http://msdn.microsoft.com/en-us/library/office/ff409735(v=office.14).aspx" }
        )]
    public class ConsiderToNotTypeCheckDirectlyNullOrUndefined : Rule<JavaScriptFile>
    {
        /// <summary>
        /// Adds a notification for type check.
        /// </summary>
        /// <param name="target">A visited target.</param>
        /// <param name="notifications">A notification collector.</param>
        public override void Visit(JavaScriptFile target, NotificationCollection notifications)
        {
            // An ignored file yields no notifications.
            if (!OBNOZO.Sdk.Helpers.JavaScriptHelper.IsGloballyIgnoredJavaScriptFile(target.FileName))
            {
                // Matching against this list is exact and case-sensitive through the default
                // string comparer.
                List<string> blacklist = new List<string> { "undefined", "null" };

                // Only constants whose direct parent is a BinaryOperator count. Each qualifying
                // constant is reported on its own, so a === null || b === null yields two
                // notifications.
                foreach (var cw in from cw in target.AstAsEnumerable.OfType<ConstantWrapper>() where cw.Parent is BinaryOperator where blacklist.Contains(cw.LeftHandSide.ToString()) select cw)
                {
                    // The location is that of the constant, not of the whole comparison.
                    var summary = target.GetSummaryWithLineNumbers(cw);
                    // {0} is the constant's notification context and {1} the file's readable name.
                    string message = string.Format(this.MessageTemplate(), RuleResourceHelper.GetNotificationContext(cw), target.ReadableElementName);
                    this.Notify(target, message, summary, notifications, cw.GetSuppressMessageInfo());
                }
            }
        }
    }
}
