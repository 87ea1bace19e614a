/*
 * Reports an app whose manifest title is not a resource reference. Visit passes only when
 * Properties and Title exist and the title, with surrounding white space removed, begins with
 * '$Resources:'; any other case, including a missing Properties or Title, raises a single
 * notification at the Title location.
 */
using System;
using OBNOZO.Sdk.Rules;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model.Apps;

namespace OBNOZO.Rules.Apps.Localization
{
    // The Message has one placeholder, {0}, filled with the app's readable name.
    [OBNOZO.Sdk.RuleMetadata(typeof(LocalizationGroup),
        CheckId = "SPC071021",
        DisplayName = "Localize the title of an App",
        Description = "Localize the attribute 'Title' of SharePoint apps to fully support localization. The title is what users see on the 'Your Apps' page.",
        DefaultSeverity = OBNOZO.Sdk.Severity.Informational,
        SharePointVersion = new string[] { "15", "16" },
        Message = "The element 'Title' in the AppManifest is not localized with resources. Localize the attribute 'Title' in '{0}'.",
        Resolution = "Use resources for the attribute 'Title' as shown below. \r\n" +
            "<strong>Bad Practice</strong> \r\n" +
            "<code><App ...> \r\n" +
            "   ... \r\n" +
            "      <Properties> \r\n" +
            "         <Title>App Title</Title> <!-- Title not localized --> \r\n" +
            "         ...  \r\n" +
            "      </Properties> \r\n" +
            "</App> \r\n" +
            "</code> \r\n" +
            "<strong>Good Practice</strong> \r\n" +
            "<code><App ...> \r\n" +
            "   ... \r\n" +
            "      <Properties> \r\n" +
            "          <Title>$Resources:App_Title;</Title> <!-- Correctly localized title --> \r\n" +
            "         ...  \r\n" +
            "      </Properties> \r\n" +
            "</App> \r\n" +
            "</code>",
        Links = new string[] { "MSDN: How to: Localize apps for SharePoint (Localize the host web components)", "http://msdn.microsoft.com/en-us/library/office/fp179919(v=office.15).aspx#LocalizingHostWeb", "MSDN: Title element ", "http://msdn.microsoft.com/en-us/library/jj583361(v=office.15).aspx" }
        )]
    public class LocalizeTitleOfApps : Rule<AppDefinition>
    {
        public override void Visit(AppDefinition target, NotificationCollection notifications)
        {
            // if localized title defined
            if (target.Properties != null && target.Properties.Title != null && target.Properties.Title.Trim().StartsWith("$Resources:"))
            {
                // Examples: '  $Resources:App_Title;' passes after trimming, 'App Title' fails,
                // and '$resources:App_Title;' fails because this StartsWith is case-sensitive.
                // Only the prefix is checked.
                return;
            }

            // violation found
            string message = string.Format(this.MessageTemplate(), target.ReadableElementName);
            // The finding is placed at the Title child through the '/Title' path, with
            // target.Properties as the source; it is raised even when Properties is null, in which
            // case null is passed as the source.
            this.Notify(target, message, notifications, target.Properties, "/Title", target.GetSuppressMessageInfo());
        }
    }
}
