/*
 * Checks .aspx pages outside layouts folders for server-side script tags and inline <% %> code,
 * reporting each hit with its line number. Visit reads the file line by line and tests every line
 * against two regular expressions built per visit. The notifications it adds have messages that
 * name only the page, not the matched code.
 */
using OBNOZO.Sdk;
using OBNOZO.Sdk.Tooling.DevGui;
using OBNOZO.Sdk.Web;
using System;
using System.Text.RegularExpressions;

namespace OBNOZO.Rules.Security
{
    [RuleMetadata(typeof (CustomizationPolicyGroup), CheckId = "SPC096901",
        DisplayName = "Do not use inline code in ASPX pages",
        Description = "ASPX pages should not contain inline code.",
        DefaultSeverity = Severity.Warning, SharePointVersion = new[] {"12", "14", "15", "16" },
        Message = "ASPX page '{0}' should not contain inline code.",
        Remarks = "For customization rules it depends on the specific practices and guidelines of the target farm if the rules are valid or not. Disable the rule if it does not apply in your case.",
        Resolution =
            "Remove the inline code and use code behind instead. MSDN: Because inline code can run with full trust on the server, it is possible for a developer to expose data from anywhere in the SharePoint environment by making a call to elevate the privileges of the code during run time. As a best practice, any inline code should therefore be reviewed for security implications before it is allowed to be installed and run on the server. ",
        Links = new[]
        {
            "Inline Code", "http://msdn.microsoft.com/en-us/library/bb862025.aspx"
        }
        )]
    public class DoNotUseInlineCode : Rule<ASPXFile>
    {
        public override void Visit(ASPXFile file, NotificationCollection notifications)
        {
            if (file.FileExtension.Equals(".aspx", StringComparison.CurrentCultureIgnoreCase))
            {
                // The path is lowercased so the layouts test ignores case. A missing path skips
                // this test, and the page is scanned.
                if (!string.IsNullOrEmpty(file.SourceFilePath) && file.SourceFilePath.ToLower().Contains(@"\layouts\"))
                {
                    // no inlinecode restrictions for layout pages
                    return;
                }

                var fileContentlines = file.FileContentLines;
                // IgnorePatternWhitespace removes the space in the pattern, so any text may follow
                // <script before runat="server" and a closing >. The tag must sit on one line, and
                // the quotes must be double.
                var scriptRegEx = new Regex("<script .*runat=\"server\".*>",
                    RegexOptions.IgnorePatternWhitespace);
                // The negative lookahead skips <%@ directives. The greedy match means <%= a %> and
                // <%= b %> on one line count as one match, and multi-line blocks are not found.
                var inlineRegEx = new Regex("<%(?!@).*.*%>",
                    RegexOptions.IgnorePatternWhitespace);

                var lineNumber = 1;
                foreach (var line in fileContentlines)
                {
                    // IsMatch yields at most one script notification per line, even if a line
                    // holds two script tags.
                    var scriptMatches = scriptRegEx.IsMatch(line);
                    if (scriptMatches)
                    {
                        var message = string.Format(this.MessageTemplate(), file.ReadableElementName);
                        Notify(file, message,
                            file.GetSummaryWithLineInfo(lineNumber, 0), notifications,
                            file.GetSuppressMessageInfo()
                            );
                    }

                    var matches = inlineRegEx.Matches(line);
                    foreach (Match match in matches)
                    {
                        // Removing spaces first lets both <%$Resources:x%> and <% $Resources:x%>
                        // pass as expression bindings. Only text that begins exactly with <%-- is
                        // treated as a comment. Data-binding <%# and output <%= blocks are
                        // reported.
                        if (!match.Value.Replace(" ", "").StartsWith("<%$") && !match.Value.StartsWith("<%--"))
                        {
                            var message = string.Format(this.MessageTemplate(), file.ReadableElementName);
                            Notify(file, message, file.GetSummaryWithLineInfo(lineNumber, 0), notifications,
                                file.GetSuppressMessageInfo());
                        }
                    }
                    lineNumber += 1;
                }
            }
        }
    }
}
