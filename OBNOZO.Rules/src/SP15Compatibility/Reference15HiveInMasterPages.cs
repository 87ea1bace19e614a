/*
 * Reports lines in master pages that refer to layouts or control template paths without the 15
 * folder. Only files with the master page extension are scanned. Each content line is lowercased
 * and checked against every search key in SP15CompatibilityHelper. A line that contains a key but
 * not that key's expected string produces one notification at its one-based line number.
 */
using System;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Rules;
using OBNOZO.Sdk.Web;

namespace OBNOZO.Rules.SP15Compatibility
{
    [RuleMetadata(typeof (SP15CompatibilityGroup),
        CheckId = "SPC159902",
        DisplayName = "Reference 15 hive within all Masterpages (.master)",
        Description = "Paths in Masterpages to '/_controltemplates/', '/_layouts/' and '/_layouts/images/' should point to 15 hive.",
        DefaultSeverity = Severity.ErrorShouldBeFixed,
        SharePointVersion = new[] { AllVersions.v15, AllVersions.v16 },
        Message = "The path '{0}' in file '{1}' should point to 15 hive. Replace '{2}' with '{3}'",
        Resolution =
            "Replace all paths which contain '/_controltemplates/', '/_layouts/' or '/_layouts/images/' with the paths to 15 hive ('/_controltemplates/15/', '/_layouts/15/' and '/_layouts/15/images/'." +
            " See sample below: \r\n" +
            "<code>" +
            "... \r\n" +
            "<%@ Register TagPrefix=\"wssuc\" TagName=\"DesignModeConsole\" <b>Src=\"~/_controltemplates/15/DesignModeConsole.ascx\"</b> %> \r\n" +
            "... </code>"
        )]
    public class Reference15HiveInMasterPages : Rule<ASPXFile>
    {
        public override void Visit(ASPXFile file, NotificationCollection notifications)
        {
            // The extension test is exact and case-sensitive; ASPX files with other extensions are
            // skipped.
            if (file.FileExtension != ".master")
                return;

            // One-based counter, advanced after every line, reported or not.
            int l = 1;
            foreach (var line in file.FileContentLines)
            {
                foreach (var key in SP15CompatibilityHelper.searchStringAndExpectedString.Keys)
                {
                    // The check is a plain substring search over the whole lowercased line, so
                    // matching text inside markup comments or script blocks is reported as well.
                    if (line.ToLower().Contains(key) &&
                        !line.ToLower().Contains(SP15CompatibilityHelper.searchStringAndExpectedString[key]))
                    {
                        string message = string.Format(this.MessageTemplate(), key, file.ReadableElementName, key, SP15CompatibilityHelper.searchStringAndExpectedString[key]);
                        Notify(file, message, file.GetSummaryWithLineInfo(l, 0), notifications, file.GetSuppressMessageInfo());
                        // Stop at the first matching key, so each line is reported once.
                        break;
                    }
                }
                l++;
            }
        }
    }
}
