/*
 * Reports an app whose manifest properties set a SupportedLanguages value at all, whatever it
 * contains, because that element is replaced by SupportedLocales. One Error is raised per app,
 * naming the app. The value itself is never parsed, so a single language such as "en-us" is
 * reported just like a longer list.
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
    CheckId = "SPC011021",
    DisplayName = "Do not define element 'SupportedLanguages'",
    Description = "Do not define the element 'SupportedLanguages'. It has been deprecated in favor of the 'SupportedLocales' element.",
    DefaultSeverity = Severity.Error,
    SharePointVersion = new string[] { "15", "16" },
    Links = new string[] { 
        "MSDN: SupportedLanguages element", 
        "http://msdn.microsoft.com/en-us/library/jj583353(v=office.15).aspx",
        "MSDN: SupportedLocales element", 
        "http://msdn.microsoft.com/en-us/library/jj730924(v=office.15).aspx" },
    Message = "Replace the element 'SupportedLanguages' with 'SupportedLocales' element in '{0}'.",
    Resolution = "Replace the element 'SupportedLanguages' from the AppManifest.xml with 'SupportedLocales' element.\r\n" +
                 "<strong>Bad Practice</strong> \r\n" +
                 "<code><App ...> \r\n" +
                 "   ... \r\n" +
                 "      <Properties> \r\n" + 
                 "         <SupportedLanguages>en-us;ja-jp</SupportedLanguages> \r\n" +
                 "      </Properties> \r\n" +
                 "</App> \r\n" +
                 "</code> \r\n" +
                 "<strong>Good Practice</strong> \r\n" +
                 "<code><App ...> \r\n" +
                 "   ... \r\n" +
                 "      <Properties> \r\n" +
                 "         <SupportedLocale CultureName=\"en-us\" /> \r\n" +
                 "         <SupportedLocale CultureName=\"ja-jp\" /> \r\n" +
                 "      </Properties> \r\n" +
                 "</App> \r\n" +
                 "</code>")]
    public class DoNotUseSupportedLanguages : Rule<AppDefinition>
    {
        public override void Visit(AppDefinition target, NotificationCollection notifications)
        {
            // Null Properties, or a null or empty SupportedLanguages string, means no report;
            // whitespace-only text is not empty and does trigger one.
            if (target.Properties != null && !String.IsNullOrEmpty(target.Properties.SupportedLanguages))
            {
                // The template has one placeholder, filled with the app's readable name.
                var message = String.Format(this.MessageTemplate(),
                    target.ReadableElementName);
                // The element name "SupportedLanguages" is passed to Notify alongside the target,
                // in the same way the locale-count rule passes "SupportedLocales".
                Notify(target, message,
                    notifications,
                    "SupportedLanguages",
                    target.GetSuppressMessageInfo());
            }
        }
    }
}
