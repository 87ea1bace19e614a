/*
 * Reports client-side script blocks in a parsed ASPX page. Each script element is checked in turn,
 * and server-side ones (runat set to server) are skipped. Every remaining element with
 * non-whitespace content produces its own notification, which carries that element's line and
 * column.
 */
using HtmlAgilityPack;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Rules;
using OBNOZO.Sdk.Web;
using System;
namespace OBNOZO.Rules.Design
{
    /// <summary>
    /// Avoid inline JavaScript code in ASPX pages (SPC046902).
    /// </summary>
    [RuleMetadata(typeof(DesignGroup)
        , CheckId = "SPC046902"
        , DisplayName = "Avoid inline JavaScript in ASPX Pages"
        , Description = "ASPX pages should not contain JavaScript code. Use separate .JS files instead."
        , DefaultSeverity = Severity.Info
        , SharePointVersion = new string[] { "14", "15", "16" }
        , Message = "Avoid inline JavaScript code in page '{0}'. Use separate .JS files instead."
        , Resolution = "Move the JavaScript code to a separate .JS file.")]
    public class AvoidInlineJavaScriptInASPXPage : Rule<ASPXFile>
    {
        public override void Visit(ASPXFile target, NotificationCollection notifications)
        {
            var scripts = target.GetAsHtmlNode().DocumentNode.SelectNodes("//script"); //can occure multiple times
            // SelectNodes returns null when no script element exists, which this check turns into
            // no notifications.
            if (scripts != null)
            {
                foreach (HtmlNode script in scripts)
                {
                    if ((script.Attributes != null) && (script.Attributes.Contains("runat")))
                    {
                        // The value is lower-cased before comparing, so runat="Server" also counts
                        // as server code. A script without runat, or with any other runat value,
                        // falls through to the content check.
                        if ((script.Attributes["runat"].Value != null) && (script.Attributes["runat"].Value.ToLower() == "server"))
                        {//server side code is allowed
                            continue;
                        }
                    }
                    // A script with only a src attribute has empty inner text and is not reported,
                    // so references to external script files pass.
                    if (script.InnerText.Trim().Length > 0)
                    {
                        String message = String.Format(this.MessageTemplate(), target.ReadableElementName);
                        this.Notify(target, message, target.GetSummaryWithLineInfo(script.Line, script.LinePosition), notifications, target.GetSuppressMessageInfo());
                    }
                }
            }
        }
    }
}
