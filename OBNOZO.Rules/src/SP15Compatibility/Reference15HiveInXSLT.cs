/*
 * Scans every XSLT file in a solution for paths into the layouts or control templates folders that
 * do not use the 15 folder. Unlike the other path rules, it visits the whole solution and picks
 * files whose temporary copy ends in '.xslt'. It reads that copy from disk line by line and tests
 * each lowercased line against the search and expected strings in SP15CompatibilityHelper. A line
 * is reported at most once, with a summary whose line fields point at it.
 */
using OBNOZO.Sdk;
using OBNOZO.Sdk.CSS;
using OBNOZO.Sdk.JavaScript;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Model.Extensions;
using OBNOZO.Sdk.Rules;
using OBNOZO.Sdk.Web;
using System;
using System.IO;
using System.Linq;

namespace OBNOZO.Rules.SP15Compatibility
{
    [RuleMetadata(typeof (SP15CompatibilityGroup),
        CheckId = "SPC159906",
        DisplayName = "Reference 15 hive within all XSLT files (.xslt)",
        Description = "Paths in XSLT files to '/_controltemplates/', '/_layouts/' and '/_layouts/images/' should point to 15 hive.",
        DefaultSeverity = Severity.ErrorShouldBeFixed,
        SharePointVersion = new[] { AllVersions.v15, AllVersions.v16 },
        Message = "The path '{0}' in file '{1}' should point to 15 hive. Replace '{2}' with '{3}'",
        Resolution =
            "Replace all paths which contain '/_controltemplates/', '/_layouts/' or '/_layouts/images/' with the paths to 15 hive ('/_controltemplates/15/', '/_layouts/15/' and '/_layouts/15/images/'  ."
        )]
    public class Reference15HiveInXSLT : Rule<SolutionDefinition>
    {
        public override void Visit(SolutionDefinition solution, NotificationCollection notifications)
        {
            // The extension is kept with its leading dot, so a name that merely ends in 'xslt'
            // without a dot is not picked up.
            var extensionWithPoint = ".xslt";
            // The extension test ignores case, so 'Style.XSLT' is included. Only files that are
            // IChildItem are scanned, and that cast is also what supplies the suppression info
            // further down.
            foreach (var file in solution.AllFiles().Where(@file => @file.GetSummary(true).TempFileName.EndsWith(extensionWithPoint, StringComparison.InvariantCultureIgnoreCase)))
                if (file is IChildItem)
                {
                    // The line counter is one-based and advances after every line, whether or not
                    // that line was reported.
                    int l = 1;
                    // Content is read from the temporary file rather than from the model, so the
                    // temporary copy must exist when the rule runs.
                    var lines = File.ReadAllLines(file.GetSummary(true).TempFileName);
                    foreach (var line in lines)
                    {
                        foreach (var key in SP15CompatibilityHelper.searchStringAndExpectedString.Keys)
                        {
                            // A line is flagged when it contains a search key but does not contain
                            // that key's expected string anywhere. Because the line is lowercased,
                            // keys and values only match if they are stored in lowercase. For
                            // example, with a key '/_layouts/' and expected value '/_layouts/15/',
                            // the line 'href="/_LAYOUTS/x.css"' is reported, while a line that
                            // also holds '/_layouts/15/' elsewhere is not.
                            if (line.ToLower().Contains(key) && !line.ToLower().Contains(SP15CompatibilityHelper.searchStringAndExpectedString[key]))
                            {
                                string message = string.Format(this.MessageTemplate(), key, file.ReadableElementName, key, SP15CompatibilityHelper.searchStringAndExpectedString[key]);
                                var summary = file.GetSummary(true);
                                // Both LineNumber and SourceCodeLineNumber are set to the current
                                // line, so the notification points at the offending line of the
                                // XSLT file.
                                summary.LineNumber = l;
                                summary.SourceCodeLineNumber = l;
                                Notify(file, message, summary, notifications, (file as IChildItem).GetSuppressMessageInfo());
                                // Stopping after the first matching key gives at most one
                                // notification per line, even when the line holds several keys.
                                break;
                            }
                        }
                        l++;
                    }
                }


        }
    }
}
