/*
 * Flags every non-empty style element in a parsed ASPX page. Each match is reported separately
 * with its own line and column, so a page with two style blocks yields two notifications.
 */
using HtmlAgilityPack;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Rules;
using OBNOZO.Sdk.Web;
using System;
namespace OBNOZO.Rules.Design
{
    /// <summary>
    /// Avoid inline CSS code in ASPX pages (SPC046903).
    /// </summary>
    [RuleMetadata(typeof(DesignGroup)
        , CheckId = "SPC046903"
        , DisplayName = "Avoid inline CSS in ASPX Pages"
        , Description = "ASPX pages should not contain CSS code. Use separate .CSS files instead."
        , DefaultSeverity = Severity.Info
        , SharePointVersion = new string[] { "14", "15", "16" }
        , Message = "Avoid inline CSS code in page '{0}'. Use separate .CSS files instead."
        , Resolution = "Move the CSS code to a separate .CSS file.")]
    public class AvoidInlineCSSInASPXPage : Rule<ASPXFile>
    {
        public override void Visit(ASPXFile target, NotificationCollection notifications)
        {
            var cssCode = target.GetAsHtmlNode().DocumentNode.SelectNodes("//style"); //can occure multiple times
            // SelectNodes returns null rather than an empty collection when nothing matches, so
            // this null check is what lets pages without style elements pass.
            if (cssCode != null)
            {
                foreach (HtmlNode code in cssCode)
                {
                    // Style elements holding only whitespace are ignored, so an empty style tag
                    // raises nothing.
                    if (code.InnerText.Trim().Length > 0)
                    {
                        String message = String.Format(this.MessageTemplate(), target.ReadableElementName);
                        // Line and column come from the style node itself, not from the page.
                        this.Notify(target, message, target.GetSummaryWithLineInfo(code.Line, code.LinePosition), notifications, target.GetSuppressMessageInfo());
                    }
                }
            }
        }
    }
}
