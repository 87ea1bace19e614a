/*
 * Checks that an app declaring supported locales also ships an invariant 'Resources.resx'. Visit
 * returns without a finding when Properties or SupportedLocales is null, so apps with no locale
 * list are never checked; otherwise it raises one notification unless some resource file's
 * manifest path has that file name.
 */
using System;
using System.IO;
using System.Linq;
using OBNOZO.Sdk.Rules;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model.Apps;

namespace OBNOZO.Rules.Apps.Localization
{
    [OBNOZO.Sdk.RuleMetadata(typeof(LocalizationGroup),
        CheckId = "SPC071013",
        DisplayName = "Deploy a invariant language resource file ('Resources.resx')",
        Description = "A invariant language resource file, (without a specific locale) should be contained in the App package with default values for all localized attributes.",
        DefaultSeverity = OBNOZO.Sdk.Severity.CriticalWarning,
        SharePointVersion = new string[] { "15", "16" },
        Message = "Add invariant language resource file 'Resources.resx' to the App '{0}'.",
        Resolution = "Create the missing 'Resources.resx' file and add it to the App. \r\nA common issue arises if the .resx file is contained in the package but is not correctly linked to the AppManifest.xml according to the ZIP scheme.",
        Links = new string[] { "MSDN: How to: Localize apps for SharePoint (Localize the host web components)", "http://msdn.microsoft.com/en-us/library/office/fp179919(v=office.15).aspx#LocalizingHostWeb" }
        )]
    public class DeployDefaultResourcesFile : Rule<AppDefinition>
    {
        // Matching uses only the file-name part of ManifestFile and ignores case, so
        // 'Resources/RESOURCES.RESX' counts while 'Resources.en-us.resx' does not. An empty but
        // non-null SupportedLocales list still leads to the check.
        public override void Visit(AppDefinition target, NotificationCollection notifications)
        {
            // if supported locale defined
            if (target.Properties != null && target.Properties.SupportedLocales != null)
            {
                // for certain default .resx file
                string expectedResourceFile = "Resources.resx";

                // if found don't check for violations
                if (target.ResourceFiles != null && 
                    target.ResourceFiles.Where(file => Path.GetFileName(file.ManifestFile).Equals(expectedResourceFile, StringComparison.InvariantCultureIgnoreCase)).Any())
                {
                    // A single matching file is enough; a null ResourceFiles falls through to the
                    // violation.
                    return;
                }

                // violation found
                string message = string.Format(this.MessageTemplate(), target.ReadableElementName);
                // This overload passes only the app and its suppress-message info, with no source
                // element or attribute name.
                this.Notify(target, message, notifications, target.GetSuppressMessageInfo());
            }
        }
    }
}
