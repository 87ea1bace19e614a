/*
 * Reports lines in user control files that refer to layouts or control template paths without the
 * 15 folder. The rule reads the content lines the model already holds for the file. It compares
 * each lowercased line with the search and expected strings in SP15CompatibilityHelper, and raises
 * at most one notification per line, at that line's one-based number.
 */
using System;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Rules;
using OBNOZO.Sdk.Web;

namespace OBNOZO.Rules.SP15Compatibility
{
    [RuleMetadata(typeof (SP15CompatibilityGroup),
        CheckId = "SPC159905",
        DisplayName = "Reference 15 hive within all Controls (.ascx)",
        Description = "Paths in Controls to '/_controltemplates/', '/_layouts/' and '/_layouts/images/' should point to 15 hive.",
        DefaultSeverity = Severity.ErrorShouldBeFixed,
        SharePointVersion = new[] { AllVersions.v15, AllVersions.v16 },
        Message = "The path '{0}' in file '{1}' should point to 15 hive. Replace '{2}' with '{3}'",
        Resolution =
            "Replace all paths which contain '/_controltemplates/', '/_layouts/' or '/_layouts/images/' with the paths to 15 hive ('/_controltemplates/15/', '/_layouts/15/' and '/_layouts/15/images/'  ."
        )]
    public class Reference15HiveInControls : Rule<ASCXFile>
    {
        public override void Visit(ASCXFile file, NotificationCollection notifications)
        {
            // The extension check is exact and case-sensitive, so only files ending in lowercase
            // '.ascx' are scanned.
            if (file.FileExtension != ".ascx")
                return;

            // The one-based counter advances after every line, so reported numbers match the
            // file's lines.
            int l = 1;
            foreach (var line in file.FileContentLines)
            {
                foreach (var key in SP15CompatibilityHelper.searchStringAndExpectedString.Keys)
                {
                    // The line is flagged when it holds the key but not the key's expected string.
                    // If the expected string appears anywhere on the same line, the line is not
                    // reported.
                    if (line.ToLower().Contains(key) &&
                        !line.ToLower().Contains(SP15CompatibilityHelper.searchStringAndExpectedString[key]))
                    {
                        string message = string.Format(this.MessageTemplate(), key, file.ReadableElementName, key, SP15CompatibilityHelper.searchStringAndExpectedString[key]);
                        Notify(file, message, file.GetSummaryWithLineInfo(l, 0), notifications, file.GetSuppressMessageInfo());
                        // Leaving the key loop here keeps the output to one notification per line.
                        break;
                    }
                }
                l++;
            }
        }
    }
}
