/*
 * Reports lines in JavaScript files that point into the layouts or control templates folders
 * without the 15 folder. Each file's content lines are scanned with the same test as the other
 * path rules. A lowercased line that contains a search key from SP15CompatibilityHelper but not
 * that key's expected string is reported once, at its one-based line number.
 */
using OBNOZO.Sdk;
using OBNOZO.Sdk.JavaScript;
using OBNOZO.Sdk.Rules;
using OBNOZO.Sdk.Web;

namespace OBNOZO.Rules.SP15Compatibility
{
    [RuleMetadata(typeof (SP15CompatibilityGroup),
        CheckId = "SPC159903",
        DisplayName = "Reference 15 hive within all Scripts (.js)",
        Description = "Paths in Scripts to '/_controltemplates/', '/_layouts/' and '/_layouts/images/' should point to 15 hive.",
        DefaultSeverity = Severity.ErrorShouldBeFixed,
        SharePointVersion = new[] { AllVersions.v15, AllVersions.v16 },
        Message = "The path '{0}' in file '{1}' should point to 15 hive. Replace '{2}' with '{3}'",
        Resolution =
            "Replace all paths which contain '/_controltemplates/', '/_layouts/' or '/_layouts/images/' with the paths to 15 hive ('/_controltemplates/15/', '/_layouts/15/' and '/_layouts/15/images/'  ."
        )]
    public class Reference15HiveInScripts : Rule<JavaScriptFile>
    {
        public override void Visit(JavaScriptFile file, NotificationCollection notifications)
        {
            // One-based counter, advanced after every line.
            int l = 1;

            // A null file and missing content lines both end the visit with no notifications.
            if (file != null && file.FileContentLines != null)
            {
                foreach (var line in file.FileContentLines)
                {
                    foreach (var key in SP15CompatibilityHelper.searchStringAndExpectedString.Keys)
                    {
                        // The expected string only has to appear somewhere on the line, so a line
                        // with one outdated path and one updated path is not reported.
                        if (line.ToLower().Contains(key) &&
                            !line.ToLower().Contains(SP15CompatibilityHelper.searchStringAndExpectedString[key]))
                        {
                            string message = string.Format(this.MessageTemplate(), key, file.ReadableElementName, key, SP15CompatibilityHelper.searchStringAndExpectedString[key]);
                            Notify(file, message, file.GetSummaryWithLineInfo(l), notifications, file.GetSuppressMessageInfo());
                            // Breaking after the first hit caps the output at one notification per
                            // line.
                            break;
                        }
                    }

                    l++;
                }
            }
        }
    }
}
