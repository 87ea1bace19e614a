/*
 * Looks for Register directives in .aspx and .master files that name a Microsoft.SharePoint
 * assembly with a major version other than 12. Unlike the version-14 rule, the file is walked line
 * by line, so each notification carries the line where the directive sits. The regex is the same,
 * with the same captures.
 */
using System.Text.RegularExpressions;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Rules;
using OBNOZO.Sdk.Web;

namespace OBNOZO.Rules.SP12Compatibility
{
    /// <summary>
    ///  Checks if an ASPX file references another version than 12 of SharePoint assemblies.
    /// </summary>
    [RuleMetadata(typeof(SP12CompatibilityGroup),
        CheckId = "SPC126902",
        DisplayName = "Reference SharePoint 12 assemblies",
        Description =
            "ASPX files should not reference previous or later versions of Microsoft.SharePoint assemblies.",
        DefaultSeverity = Severity.Warning,
        SharePointVersion = new[] { "12" },
        Resolution = "Change the version number of referenced SharePoint assemblies in the ASPX file.",
        Message = "ASPX file '{0}' should not reference '{2}'")]
    public class ASPXPageShouldReferenceSharePointVersion12 : Rule<ASPXFile>
    {
        public override void Visit(ASPXFile file, NotificationCollection notifications)
        {
            // Both extensions are matched ignoring case under the current culture.
            if (file.FileExtension.Equals(".aspx", System.StringComparison.CurrentCultureIgnoreCase) ||
                file.FileExtension.Equals(".master", System.StringComparison.CurrentCultureIgnoreCase))
            {
                string[] fileContentLines = file.FileContentLines;

                // This is built once per file and reused for every line. It captures the assembly
                // name and the 2-4 digit major version, and the later minor parts must each be
                // single digits.
                var assemblyRegex = new Regex("<%@.*Register .* Assembly=\"(?<assembly>Microsoft.SharePoint.*)," + // <%@ Register Tagprefix="SharePoint" Namespace="Microsoft.SharePoint.WebControls" Assembly="Microsoft.SharePoint, Version=(?<version>12).0.0.0, Culture=neutral, PublicKeyToken=71e9bce111e9429c" %>
                                              "[\\s]*Version=(?<version>\\d{2,4}).\\d{1}.\\d{1}.\\d{1},.*\".*%>",
                                              RegexOptions.IgnoreCase | RegexOptions.IgnorePatternWhitespace |
                                              RegexOptions.RightToLeft);
                // This is a 1-based count of original file lines.
                int lineNumber = 1;
                foreach (string line in fileContentLines)
                {
                    string fileContent = line;
                    // Inserting a newline before each "<%@" keeps a match inside one directive
                    // when several directives share a line. The counter still counts original
                    // lines, so the reported number is not shifted.
                    fileContent = fileContent.Replace("<%@", System.Environment.NewLine + "<%@");
                    foreach (Match match in assemblyRegex.Matches(fileContent))
                    {
                        Group versionGroup = match.Groups["version"];
                        if (versionGroup.Value != "12") 
                        {
                            // The namespace is captured for a hit, but the template reads only {0}
                            // and {2}, so neither the namespace nor the version appears in the
                            // message.
                            var namespaceRegex = new Regex("Namespace=\"(?<namespace>.*)\"[\\s]\\b",
                                                           RegexOptions.IgnoreCase | RegexOptions.IgnorePatternWhitespace |
                                                           RegexOptions.RightToLeft);
                            Match namespaceMatch = namespaceRegex.Match(match.Value);

                            var message = string.Format(this.MessageTemplate(), file.ReadableElementName,
                                                        versionGroup.Value, match.Groups["assembly"].Value,
                                                        namespaceMatch.Groups["namespace"].Value);
                            // The notification is located at the current line.
                            Notify(file, message, file.GetSummaryWithLineInfo(lineNumber, 0), notifications, file.GetSuppressMessageInfo());
                        }
                    }
                    // The counter advances after all matches on the line are handled.
                    ++lineNumber;
                }
            }
        }
    }
}
