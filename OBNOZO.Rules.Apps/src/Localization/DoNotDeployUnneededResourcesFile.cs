/*
 * Reports each non-default resource file whose culture has no matching SupportedLocale entry in
 * the app manifest. Visit walks the app's resource files, skips the default one, and looks for a
 * SupportedLocale whose CultureName equals the file's Locale ignoring case; every file without a
 * match yields its own notification.
 */
using System;
using System.Linq;
using OBNOZO.Sdk.Rules;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model.Apps;

namespace OBNOZO.Rules.Apps.Localization
{
    /// <summary>
    /// Message placeholders: {0} is the culture, {1} the resource file name and {2} the app name.
    /// </summary>
    [OBNOZO.Sdk.RuleMetadata(typeof(LocalizationGroup),
        CheckId = "SPC071012",
        DisplayName = "Deployed .resx files should have a corresponding entry 'SupportLocale'",
        Description = "For each .resx file in an App a corresponding entry 'SupportLocale' in AppManifest should exist (except for 'Resources.resx'). Otherwise the .resx file should be removed from the App package.",
        DefaultSeverity = OBNOZO.Sdk.Severity.CriticalWarning,
        SharePointVersion = new string[] { "15", "16" },
        Message = "The resource file '{1}' for culture '{0}' is deployed in the App, but the AppManifest contains no supported locale for this culture. Add the entry '<SupportLocale CultureName=\"{0}\" />' in the AppManifest or remove the .resx file '{1}' from the App '{2}'.",
        Resolution = "Create the missing entry for the .resx file or remove the file from the App package. \r\nA common issue arises if the .resx file is contained in the package but is not correctly linked to the AppManifest.xml according to the ZIP scheme.",
        Links = new string[] { "MSDN: How to: Localize apps for SharePoint (Localize the host web components)", "http://msdn.microsoft.com/en-us/library/office/fp179919(v=office.15).aspx#LocalizingHostWeb" }
        )]
    public class DoNotDeployUnneededResourcesFile : Rule<AppDefinition>
    {
        public override void Visit(AppDefinition target, NotificationCollection notifications)
        {
            // for each .resx file
            if (target.ResourceFiles != null)
            {
                // for each resource file
                foreach (AppResourceDefinition resFile in target.ResourceFiles)
                {
                    // default resource file
                    if (resFile.IsDefaultResource)
                        continue;

                    // A null or empty Locale skips the lookup and is always reported. Otherwise
                    // the lookup ignores entries with a null CultureName and compares ignoring
                    // case: Locale 'EN-US' matches an entry 'en-us', while 'de-de' against entries
                    // 'en-us' and 'ja-jp' finds nothing and is reported. A null SupportedLocales
                    // list also leads straight to a report.
                    string culture = resFile.Locale;

                    // if culture and supported locale defined
                    if (!string.IsNullOrEmpty(culture) && target.Properties != null && target.Properties.SupportedLocales != null)
                    {
                        // correct SupportedLocale entry for resource file found - don't check for violations
                        if (target.Properties.SupportedLocales.Where(sl => sl.CultureName != null).Where(sl => sl.CultureName.Equals(culture, StringComparison.InvariantCultureIgnoreCase)).Any())
                            continue;
                    }

                    // violation found

                    object source = target;
                    // The finding is anchored on the Properties element when one exists, and
                    // otherwise on the app itself, always with an empty attribute name.
                    if (target.Properties != null)
                    {
                        source = target.Properties;
                    }

                    string message = string.Format(this.MessageTemplate(), culture, resFile.Filename, target.ReadableElementName);
                    // Notifications are raised per file, so three unmatched .resx files give three
                    // findings on the same source.
                    this.Notify(target, message, notifications, source, "", target.GetSuppressMessageInfo());
                }
            }
        }
    }
}
