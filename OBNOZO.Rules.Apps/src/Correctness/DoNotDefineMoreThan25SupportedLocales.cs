/*
 * Reports an app manifest that lists more than 25 supported locales. The message names the app and
 * gives the actual count. Nothing is reported when Properties or SupportedLocales is null.
 */
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Model.Apps;
using OBNOZO.Sdk.Model.Extensions;
using OBNOZO.Sdk.Rules;
using System;
using System.Linq;

namespace OBNOZO.Rules.Apps.Correctness
{
  [RuleMetadata(typeof(CorrectnessGroup),
    CheckId = "SPC011051",
    DisplayName = "Do not define more than 25 'SupportedLocales'",
    Description = "A maximum of 25 locales is supported in element 'SupportedLocales'.",
    DefaultSeverity = Severity.Error,
    SharePointVersion = new string[] { "15", "16" },
    Links = new string[] { "MSDN: SupportedLocales element", "http://msdn.microsoft.com/en-us/library/jj730924(v=office.15).aspx" },
    Message = "Define only a maximum of 25 locales in element 'SupportedLocales' in '{0}'. Current defined locales: {1}.",
    Resolution = "Remove the exceeded number of locales in element 'SupportedLanguages' from the AppManifest.xml. \r\n" +
                 "Statement from MSDN: As of the release of SharePoint 2013, there is an effective maximum of 25 SupportedLocale elements in the parent SupportedLocales element.")]
    public class DoNotDefineMoreThan25SupportedLocales : Rule<AppDefinition>
    {
        public override void Visit(AppDefinition target, NotificationCollection notifications)
        {
            if (target.Properties != null && target.Properties.SupportedLocales != null)
            {
                // The comparison is strictly greater than, so exactly 25 locales pass and 26
                // trigger the Error; Count() is evaluated again for the message.
                if (target.Properties.SupportedLocales.Count() > 25)
                {
                    // With 30 locales the message ends with "Current defined locales: 30."
                    var message = String.Format(this.MessageTemplate(),
                            target.ReadableElementName,
                            target.Properties.SupportedLocales.Count());
                    // Besides the target and message, the string "SupportedLocales" goes to this
                    // Notify overload, in the same position where the SupportedLanguages rule
                    // passes its element name.
                    Notify(target, message,
                        notifications,
                        "SupportedLocales",
                        target.GetSuppressMessageInfo());
                }
            }
        }
    }
}
