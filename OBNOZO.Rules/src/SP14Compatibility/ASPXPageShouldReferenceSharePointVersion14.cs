/*
 * Searches .aspx and .master files for Register directives that name a Microsoft.SharePoint
 * assembly whose major version is not 14. The whole file content is matched at once after each
 * directive is moved onto its own line. Because no line is tracked, notifications are located at
 * the file only.
 */
using System.Text.RegularExpressions;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Rules;
using OBNOZO.Sdk.Web;

namespace OBNOZO.Rules.SP14Compatibility
{
    /// <summary>
    ///  Checks if an ASPX file references another version than 14 of SharePoint assemblies.
    /// </summary>
    [RuleMetadata(typeof (SP14CompatibilityGroup),
                  CheckId = "SPC146902",
                  DisplayName = "Reference SharePoint 14 assemblies",
                  Description =
                      "ASPX files should not reference previous or later versions of Microsoft.SharePoint assemblies.",
                  DefaultSeverity = Severity.Warning,
                  SharePointVersion = new[] {"14"},
                  Resolution = "Change the version number of referenced SharePoint assemblies in the ASPX file.",
                  Message = "ASPX file '{0}' should not reference '{2}'")]
    public class ASPXPageShouldReferenceSharePointVersion14 : Rule<ASPXFile>
    {
        public override void Visit(ASPXFile file, NotificationCollection notifications)
        {
            // Both extensions are compared ignoring case under the current culture, so ".ASPX" and
            // ".Master" are included too.
            if (file.FileExtension.Equals(".aspx", System.StringComparison.CurrentCultureIgnoreCase) ||
                file.FileExtension.Equals(".master", System.StringComparison.CurrentCultureIgnoreCase))
            {
                string fileContent = file.FileContent;
                // A newline is placed before every "<%@", and '.' does not match a newline. A
                // match therefore cannot begin in one directive and run into the next. For
                // example, "<%@ Page ... %><%@ Register ... %>" on one line becomes two lines.
                fileContent = fileContent.Replace("<%@", System.Environment.NewLine + "<%@");
                var assemblyRegex = new Regex("<%@.*Register .* Assembly=\"(?<assembly>Microsoft.SharePoint.*)," + // <%@ Register Tagprefix="SharePoint" Namespace="Microsoft.SharePoint.WebControls" Assembly="Microsoft.SharePoint, Version=(?<version>14).0.0.0, Culture=neutral, PublicKeyToken=71e9bce111e9429c" %>
                                              "[\\s]*Version=(?<version>\\d{2,4}).\\d{1}.\\d{1}.\\d{1},.*\".*%>",
                                              RegexOptions.IgnoreCase | RegexOptions.IgnorePatternWhitespace |
                                              RegexOptions.RightToLeft);
                foreach (Match match in assemblyRegex.Matches(fileContent))
                {
                    Group versionGroup = match.Groups["version"];
                    // Only the captured major number is compared. "14" passes, while "12" or "15"
                    // is reported.
                    if (versionGroup.Value != "14") 
                    {
                        // The namespace is extracted only for a hit. The template uses just {0}
                        // and {2}, so neither it nor the version shows in the text.
                        var namespaceRegex = new Regex("Namespace=\"(?<namespace>.*)\"[\\s]\\b",
                                                       RegexOptions.IgnoreCase | RegexOptions.IgnorePatternWhitespace |
                                                       RegexOptions.RightToLeft);
                        Match namespaceMatch = namespaceRegex.Match(match.Value);

                        var message = string.Format(this.MessageTemplate(), file.ReadableElementName,
                                                    versionGroup.Value, match.Groups["assembly"].Value,
                                                    namespaceMatch.Groups["namespace"].Value);
                        // This overload takes no summary, so the notification has no line info.
                        Notify(file, message, notifications, file.GetSuppressMessageInfo());
                    }
                }
            }
        }
    }
}
