/*
 * Scans each .aspx page line by line for server-side script blocks and inline code expressions,
 * reporting every match with its line number. Pages whose source path lies under a layouts folder
 * are skipped. Two regular expressions are built per visit, one for script tags with runat=server
 * and one for <% %> blocks. Each match adds a notification whose message quotes the matched text.
 */
using OBNOZO.Sdk;
using OBNOZO.Sdk.Tooling.DevGui;
using OBNOZO.Sdk.Web;
using System;
using System.Text.RegularExpressions;

namespace OBNOZO.Rules.Security
{
    [RuleMetadata(typeof (SecurityGroup), CheckId = "SPC026901",
        DisplayName = "Do not use inline code in ASPX pages",
        Description = "ASPX pages should not contain inline code. Use code behind instead.",
        DefaultSeverity = Severity.High, SharePointVersion = new[] {"12", "14", "15", "16" },
        Message = "ASPX page '{0}' should not contain inline code '{1}'.",
        Resolution =
            "Remove the inline code and use code behind instead. MSDN: Because inline code can run with full trust on the server, it is possible for a developer to expose data from anywhere in the SharePoint environment by making a call to elevate the privileges of the code during run time. As a best practice, any inline code should therefore be reviewed for security implications before it is allowed to be installed and run on the server. ",
        Links = new[]
        {
            "Inline Code", "http://msdn.microsoft.com/en-us/library/bb862025.aspx"
        }
        )]
    public class DoNotUseInlineCodeInASPXPage : Rule<ASPXFile>
    {
        public override void Visit(ASPXFile file, NotificationCollection notifications)
        {
            // The extension test ignores case, so .ASPX qualifies; any other extension is skipped
            // entirely.
            if (file.FileExtension.Equals(".aspx", StringComparison.CurrentCultureIgnoreCase))
            {
                // Lowercasing the path makes the layouts test case-insensitive. A null or empty
                // path is not treated as a layouts page, so that page is scanned.
                if (!string.IsNullOrEmpty(file.SourceFilePath) &&  file.SourceFilePath.ToLower().Contains(@"\layouts\"))
                {
                    // no inlinecode restrictions for layout pages
                    return;
                }

                var fileContentlines = file.FileContentLines;
                // IgnorePatternWhitespace drops the literal space in the pattern, so it matches
                // <script, then any characters, then runat="server" in double quotes, then >, all
                // on one line. The match is otherwise case-sensitive.
                var scriptRegEx = new Regex("<script .*runat=\"server\".*>",
                    RegexOptions.IgnorePatternWhitespace);
                // The lookahead excludes directives such as <%@ Page %>. The greedy .* means two
                // blocks on one line, e.g. <%= a %> x <%= b %>, form a single match spanning both.
                // Blocks split across lines are not matched.
                var inlineRegEx = new Regex("<%(?!@).*.*%>", RegexOptions.IgnorePatternWhitespace);

                var lineNumber = 1;
                foreach (var line in fileContentlines)
                {
                    var scriptMatches = scriptRegEx.Matches(line);
                    foreach (Match scriptMatch in scriptMatches)
                    {
                        var message = string.Format(this.MessageTemplate(), file.ReadableElementName, scriptMatch.Value);
                        Notify(file, message,
                            file.GetSummaryWithLineInfo(lineNumber, 0), notifications,
                            file.GetSuppressMessageInfo()
                            );
                    }

                    var matches = inlineRegEx.Matches(line);
                    foreach (Match match in matches)
                    {
                        // Spaces are removed before the $ test, so both <%$ Resources:x %> and <%
                        // $Resources:x %> count as expression bindings and are skipped. The
                        // comment test uses the raw value, so only text starting exactly with <%--
                        // is skipped. Everything else, including <%= and <%# blocks, is reported.
                        if (!match.Value.Replace(" ", "").StartsWith("<%$") && !match.Value.StartsWith("<%--"))
                        {
                            var message = string.Format(this.MessageTemplate(), file.ReadableElementName, match.Value);
                            Notify(file, message, file.GetSummaryWithLineInfo(lineNumber, 0), notifications,
                                file.GetSuppressMessageInfo());
                        }
                    }
                    // Incremented after both checks, so reported numbers start at 1 and follow the
                    // file's lines.
                    lineNumber += 1;
                }
            }
        }
    }
}
