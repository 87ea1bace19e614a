/*
 * Flags an app whose manifest declares no supported locale. Visit runs once per AppDefinition and
 * emits at most one notification, formatted from the metadata Message template with the app's
 * readable name.
 */
using System.Linq;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Rules;
using OBNOZO.Sdk.Model.Apps;

namespace OBNOZO.Rules.Apps.AppStoreCompatibility
{
    /// <summary>
    /// The Message text has one placeholder, {0}, which Visit fills with the app's readable name.
    /// </summary>
    [OBNOZO.Sdk.RuleMetadata(typeof(AppStoreCompatibilityGroup),
        CheckId = "SPC161021",
        DisplayName = "Define element 'SupportedLocales' in Apps",
        Description = "Localization support information is required in apps for SharePoint store through element 'SupportedLocales'.",
        DefaultSeverity = OBNOZO.Sdk.Severity.Informational,
        SharePointVersion = new string[] { "15", "16" },
        Message = "Define element 'SupportedLocales' in App '{0}'",
        Resolution = "Define the element 'SupportedLocales' in AppManifest.xml and add supported locale information as childs.\r\n" +
            "Sample: \r\n" +
            "<code><App ...> \r\n" +
            "   ... \r\n" +
            "      <Properties> \r\n" +
            "         <SupportedLocale CultureName=\"en-us\" /> \r\n" +
            "         <SupportedLocale CultureName=\"ja-jp\" /> \r\n" +
            "      </Properties> \r\n" +
            "</App> \r\n" +
            "</code>",
        Links = new string[] { "Blog: Locale support information is required for all apps in the SharePoint Store", "http://blogs.msdn.com/b/officeapps/archive/2012/10/12/locale-support-information-is-required-for-all-apps-in-the-sharepoint-store.aspx" }
        )]
    public class DefineSupportedLocales : Rule<AppDefinition>
    {
        // Passes only when Properties exists and SupportedLocales holds at least one entry. A null
        // Properties, a null collection and an empty collection all count as missing, so an app
        // with a Properties element but no SupportedLocale children is still reported.
        public override void Visit(AppDefinition target, NotificationCollection notifications)
        {
            // if found with at least one element
            if (target.Properties != null && target.Properties.SupportedLocales != null && target.Properties.SupportedLocales.Any())
                return; // no violation

            // violation
            string message = string.Format(this.MessageTemplate(), target.ReadableElementName);

            // The notification is tied to the app itself, with 'App' as the element name, and
            // carries the app's suppress-message info.
            this.Notify(target, message, notifications, "App", target.GetSuppressMessageInfo());
        }
    }
}
