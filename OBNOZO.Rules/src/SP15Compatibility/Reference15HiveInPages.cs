/*
 * Flags lines in .aspx pages that contain an old hive path but not its 15-hive counterpart. The
 * page is read line by line, and each line is tested against every search key in
 * SP15CompatibilityHelper.searchStringAndExpectedString. A line produces at most one notification,
 * and that notification carries the line's 1-based number.
 */
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Rules;
using OBNOZO.Sdk.Web;

namespace OBNOZO.Rules.SP15Compatibility
{
    /// <summary>
    ///  Checks if paths in pages point to the 15 hive.
    /// </summary>
    [RuleMetadata(typeof (SP15CompatibilityGroup),
        CheckId = "SPC159901",
        DisplayName = "Reference 15 hive within all Pages (.aspx)",
        Description =
            "Paths in Pages to '/_controltemplates/', '/_layouts/' and '/_layouts/images/' should point to 15 hive.",
        DefaultSeverity = Severity.Information,
        SharePointVersion = new[] {"15", "16"},
        Resolution =
            @"Replace all paths which contain '/_controltemplates/', '/_layouts/' or '/_layouts/images/' with the paths to 15 hive ('/_controltemplates/15/', '/_layouts/15/' and '/_layouts/15/images/'.  See sample below: 
<code><%@ Page language=""C#"" ... %> 
... 
<asp:Content ContentPlaceholderID=""PlaceHolderMain"" runat=""server""> 
   <b><script type=""text/javascript"" src=""~/_layouts/15/jquery-ui-1.8.14.custom.min.js""></script></b> 
... </code>",
        Message = "The path '{0}' in file '{1}' should point to 15 hive. Replace '{2}' with '{3}'")]
    public class Reference15HiveInPages : Rule<ASPXFile>
    {
        public override void Visit(ASPXFile file, NotificationCollection notifications)
        {
            // The extension is compared ordinally and case-sensitively, so only exactly ".aspx" is
            // checked and ".master" files are never examined.
            if (file.FileExtension != ".aspx")
            {
                return;
            }
            // This is a 1-based line counter passed to GetSummaryWithLineInfo. It is increased
            // only after a line is fully checked, so it always matches the line being reported.
            int i = 1;
            foreach (string line in file.FileContentLines)
            {
                foreach (string searchString in SP15CompatibilityHelper.searchStringAndExpectedString.Keys)
                {
                    // The line is lowercased before both tests. It is flagged only when it
                    // contains the key and lacks the key's mapped expected string, so a line
                    // already holding the expected form passes.
                    if (line.ToLower().Contains(searchString) && !line.ToLower().Contains(SP15CompatibilityHelper.searchStringAndExpectedString[searchString]))
                    {
                        var message = string.Format(this.MessageTemplate(), searchString, file.ReadableElementName, searchString, SP15CompatibilityHelper.searchStringAndExpectedString[searchString]);
                        Notify(file, message, file.GetSummaryWithLineInfo(i, 0), notifications, file.GetSuppressMessageInfo());
                        // After the first matching key the inner loop stops, so a line holding
                        // several old paths yields just one notification.
                        break;
                    }
                }
                ++i;
            }
        }
    }
}
