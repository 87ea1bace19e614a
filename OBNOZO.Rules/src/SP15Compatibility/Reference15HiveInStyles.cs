/*
 * Reports lines in stylesheets whose paths into the layouts or control templates folders lack the
 * 15 folder. Every visited CSS file is scanned, with no extension check. Each lowercased line is
 * compared with the search and expected strings from SP15CompatibilityHelper, and a line is
 * reported at most once, at its one-based number. A file without content lines produces no
 * notifications.
 */
using OBNOZO.Sdk;
using OBNOZO.Sdk.CSS;
using OBNOZO.Sdk.Rules;
using OBNOZO.Sdk.Web;

namespace OBNOZO.Rules.SP15Compatibility
{
    [RuleMetadata(typeof (SP15CompatibilityGroup),
        CheckId = "SPC159904",
        DisplayName = "Reference 15 hive within all Styles (.css)",
        Description = "Paths in Styles to '/_controltemplates/', '/_layouts/' and '/_layouts/images/' should point to 15 hive.",
        DefaultSeverity = Severity.ErrorShouldBeFixed,
        SharePointVersion = new[] { AllVersions.v15, AllVersions.v16 },
        Message = "The path '{0}' in file '{1}' should point to 15 hive. Replace '{2}' with '{3}'",
        Resolution =
            "Replace all paths which contain '/_controltemplates/', '/_layouts/' or '/_layouts/images/' with the paths to 15 hive ('/_controltemplates/15/', '/_layouts/15/' and '/_layouts/15/images/'." +
            " See sample below: \r\n" +
            "<code>" +
            "... \r\n" +
            ".menu-item-text \r\n" +
            "{ \r\n" +
            "   font-size:13px; \r\n" +
            "   color:#FF00FF; \r\n" +
            "   ... \r\n" +
            "<b>   background: url(\"/_layouts/15/images/Company/icon.png\"); \r\n" +
            "</b>} \r\n" +
            "...</code>"
        )] 
    public class Reference15HiveInStyles : Rule<CSSFile>
    {
        public override void Visit(CSSFile file, NotificationCollection notifications)
        {
            // Line counting is one-based, and the counter rises after every line, whether reported
            // or not.
            int l = 1;

            // When the content lines are null, the rule reports nothing for this file.
            if (file.FileContentLines != null)
            {
                foreach (var line in file.FileContentLines)
                {
                    foreach (var key in SP15CompatibilityHelper.searchStringAndExpectedString.Keys)
                    {
                        // Each line is lowercased before the test, so a url such as
                        // 'url("/_LAYOUTS/img.png")' is caught whatever its case. The key and
                        // expected strings must be stored in lowercase for them to match.
                        if (line.ToLower().Contains(key) &&
                            !line.ToLower().Contains(SP15CompatibilityHelper.searchStringAndExpectedString[key]))
                        {
                            string message = string.Format(this.MessageTemplate(), key, file.ReadableElementName, key, SP15CompatibilityHelper.searchStringAndExpectedString[key]);
                            Notify(file, message, file.GetSummaryWithLineInfo(l), notifications, file.GetSuppressMessageInfo());
                            // This keeps one notification per line; later keys on the same line
                            // are not checked.
                            break;
                        }
                    }

                    // The counter advances outside the key loop, so it still moves on after a
                    // break.
                    l++;
                }
            }
        }
    }
}
