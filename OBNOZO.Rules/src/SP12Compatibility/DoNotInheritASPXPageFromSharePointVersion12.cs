/*
 * Checks each line of an .aspx page for a Page directive whose Inherits value names a
 * Microsoft.SharePoint assembly with a major version other than 12. Every hit is reported with its
 * 1-based line number. Matching is done line by line, so a directive split across several lines is
 * never matched.
 */
using System.Text.RegularExpressions;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Rules;
using OBNOZO.Sdk.Web;

namespace OBNOZO.Rules.SP12Compatibility
{
    /// <summary>
    ///  Checks if an ASPX page inherits from another version than 12 of SharePoint assemblies.
    /// </summary>
    [RuleMetadata(typeof (SP12CompatibilityGroup),
                  CheckId = "SPC126901",
                  DisplayName = "Do not inherit ASPX page from SharePoint assemblies older than Version 12",
                  Description = "ASPX pages should not inherit from previous or later version of Microsoft.SharePoint assemblies.",
                  DefaultSeverity = Severity.Warning,
                  SharePointVersion = new[] {"12"},
                  Resolution = "The ASPX page inherits from version of wrong version of SharePoint assemblies",
                  Message = "ASPX page '{0}' should not inherit from version '{1}' of '{2}'.")]
    public class DoNotInheritASPXPageFromSharePointVersion12 : Rule<ASPXFile>
    {
        public override void Visit(ASPXFile file, NotificationCollection notifications)
        {
            // The extension check ignores case, but only ".aspx" qualifies, so master pages are
            // skipped.
            if (file.FileExtension.Equals(".aspx", System.StringComparison.CurrentCultureIgnoreCase)) 
            {
                string[] fileContentLines = file.FileContentLines;

                // The pattern needs "Page", "Inherits=", a comma, an assembly starting
                // "Microsoft.SharePoint" and then "Version=" with a 2-4 digit major part, which is
                // captured. "[\\s]*" allows whitespace before Version. RightToLeft makes the
                // engine search from the end of the line.
                var assemblyRegex = new Regex("<%@.*Page .* Inherits=\".*,(?<assembly>Microsoft.SharePoint.*)," + // <%@ Page  Inherits="Microsoft.SharePoint.WebPartPages.WebPartPage, Microsoft.SharePoint, Version=(?<version>12).0.0.0, Culture=neutral, PublicKeyToken=71e9bce111e9429c" %>
                                              "[\\s]*Version=(?<version>\\d{2,4}).\\d{1}.\\d{1}.\\d{1},.*\".*%>",
                                              RegexOptions.IgnoreCase | RegexOptions.IgnorePatternWhitespace |
                                              RegexOptions.RightToLeft);
                // This is a 1-based counter of original lines, handed to GetSummaryWithLineInfo.
                int lineNumber = 1;
                foreach (string line in fileContentLines)
                {
                    foreach (Match match in assemblyRegex.Matches(line))
                    {
                        Group versionGroup = match.Groups["version"];
                        if (versionGroup.Value != "12")
                        {
                            // The class group takes the Inherits text before a comma. It is format
                            // argument 3, which the template does not reference.
                            var namespaceRegex = new Regex("Inherits=\"(?<class>.*),.*\"",
                                                           RegexOptions.IgnoreCase | RegexOptions.IgnorePatternWhitespace |
                                                           RegexOptions.RightToLeft);
                            Match namespaceMatch = namespaceRegex.Match(match.Value);

                            var message = string.Format(this.MessageTemplate(), file.ReadableElementName, versionGroup.Value,
                                                        match.Groups["assembly"].Value,
                                                        namespaceMatch.Groups["class"].Value);
                            // Each hit is reported at the current line, with the page's
                            // suppression info.
                            Notify(file, message, file.GetSummaryWithLineInfo(lineNumber, 0), notifications,
                                   file.GetSuppressMessageInfo());
                        }
                    }
                    // The counter is increased once per line, after every match on it has been
                    // reported.
                    ++lineNumber;
                }
            }
        }
    }
}
