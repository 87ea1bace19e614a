/*
 * Declares a correctness rule about SharePoint-hosted apps whose AppWeb receives no features. Its
 * metadata sets the check id, Error severity and server versions 15 and 16, and gives a message
 * with no placeholders. Like the other app rules, it receives each AppDefinition together with the
 * shared notification collection.
 */
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Model.Apps;
using OBNOZO.Sdk.Model.Extensions;
using OBNOZO.Sdk.Rules;

namespace OBNOZO.Rules.Apps.Correctness
{
  [RuleMetadata(typeof(CorrectnessGroup),
    CheckId = "SPC051011",
    DisplayName = "Define App as Provider-hosted if AppWeb remains empty",
    Description = "If no Features are deployed to the AppWeb change the type of the App to Provider-hosted instead of SharePoint-hosted.",
    DefaultSeverity = Severity.Error,
    SharePointVersion = new string[] { "15", "16" },
    Links = new string[] { "MSDN: SupportedLocales element", "http://msdn.microsoft.com/en-us/library/jj730924(v=office.15).aspx" },
    Message = "The App is defined as SharePoint-hosted but does not deploy files to the AppWeb. Change the type to Provider-hosted.",
    Resolution = "")]
    public class DefineAppAsProviderHostedIfAppWebIsEmpty : Rule<AppDefinition>
    {
        public override void Visit(AppDefinition target, NotificationCollection notifications)
        {
        }
    }
}
