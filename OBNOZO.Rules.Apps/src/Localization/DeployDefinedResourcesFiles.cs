/*
 * For every SupportedLocale in the app manifest, checks that a resource file named
 * 'Resources.<culture>.resx' is in the package. Visit does nothing when Properties or
 * SupportedLocales is null; otherwise each locale without a matching file raises its own
 * notification, anchored on that SupportedLocale element. It is the counterpart of the rule that
 * reports resource files lacking a locale entry.
 */
using System;
using System.IO;
using System.Linq;
using OBNOZO.Sdk.Rules;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model.Apps;

namespace OBNOZO.Rules.Apps.Localization
{
    // Message placeholders: {0} is the expected file name, {1} the culture and {2} the app name.
    [OBNOZO.Sdk.RuleMetadata(typeof(LocalizationGroup),
        CheckId = "SPC071011",
        DisplayName = "Deploy all necessary .resx files for the supported locales",
        Description = "For each supported locale in element 'SupportedLocales' a corresponding .resx file must be exist in the App.",
        DefaultSeverity = OBNOZO.Sdk.Severity.Informational,
        SharePointVersion = new string[] { "15", "16" },
        Message = "Element 'SupportedLocale' for culture '{1}' is defined in AppManifest, but resource file '{0}' is missing in the package. Add the necessary .resx file to the App '{2}' or remove the unneeded 'SupportedLocale' element.",
        Resolution = "Create the missing .resx file with the correct name and add it to the App. \r\n" +
            "Sample: The following code defines the locales 'en-us' and 'ja-jp'. Therefore the files 'Resources.en-us.resx' and 'Resources.ja-jp.resx' must be contained in the App package.\r\n" +
            "<code><App ...> \r\n" +
            "   ... \r\n" +
            "      <Properties> \r\n" +
            "         <SupportedLocale CultureName=\"en-us\" /> \r\n" +
            "         <SupportedLocale CultureName=\"ja-jp\" /> \r\n" +
            "      </Properties> \r\n" +
            "</App> \r\n" +
            "</code> \r\n" +
            "A common issue arises if the .resx files are contained in the package but they are not correctly linked to the AppManifest.xml according to the ZIP scheme.",
        Links = new string[] { "MSDN: How to: Localize apps for SharePoint (Localize the host web components)", "http://msdn.microsoft.com/en-us/library/office/fp179919(v=office.15).aspx#LocalizingHostWeb" }
        )]
    public class DeployDefinedResourcesFiles : Rule<AppDefinition>
    {
        public override void Visit(AppDefinition target, NotificationCollection notifications)
        {
            // if supported locale defined
            if (target.Properties != null && target.Properties.SupportedLocales != null)
            {
                // for each supported locale
                foreach (AppSupportedLocaleDefinition supportedLocale in target.Properties.SupportedLocales)
                {
                    // The expected name is built from CultureName as written: 'en-us' gives
                    // 'Resources.en-us.resx'. Only the file-name part of each ManifestFile is
                    // compared, ignoring case, so a file at 'Resources/Resources.EN-US.resx'
                    // satisfies it.
                    string culture = supportedLocale.CultureName;

                    // for certain .resx file
                    string expectedResourceFile = "Resources." + culture + ".resx";

                    // if found don't check for violations
                    if (target.ResourceFiles != null && target.ResourceFiles.Where(file => Path.GetFileName(file.ManifestFile).Equals(expectedResourceFile, StringComparison.InvariantCultureIgnoreCase)).Any())
                    {
                        // A match moves on to the next locale; when ResourceFiles is null, every
                        // declared locale is reported.
                        continue;
                    }

                    // violation found
                    string message = string.Format(this.MessageTemplate(), expectedResourceFile, culture, target.ReadableElementName);
                    // The attribute path '[@CultureName='...']' selects the specific
                    // SupportedLocale by its culture, so two missing locales produce findings at
                    // two distinct locations.
                    this.Notify(target, message, notifications, supportedLocale, "[@CultureName='" + culture + "']", target.GetSuppressMessageInfo());
                }
            }
        }
    }
}
