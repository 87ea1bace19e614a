/*
 * Reports an app whose principal is an auto-deployed web application that carries a DebugInfo
 * element. Visit runs per AppDefinition and raises at most one notification, pointing at the
 * DebugInfo node rather than at the app.
 */
using System.Linq;
using OBNOZO.Sdk.Rules;
using OBNOZO.Sdk.Model.Apps;
using OBNOZO.Sdk;

namespace OBNOZO.Rules.Apps.AppStoreCompatibility
{
    [OBNOZO.Sdk.RuleMetadata(typeof(AppStoreCompatibilityGroup),
        CheckId = "SPC161001", 
        DisplayName = "Do not use DebugInfo element in app mainfest",
        Description = "The manifest for your app for SharePoint must not include the DebugInfo element.",
        DefaultSeverity = OBNOZO.Sdk.Severity.Informational,
        SharePointVersion = new string[] { "15", "16" },
        Message = "Remove DebugInfo element from the app manifest from app '{0}'.",
        Resolution = "",
        Remarks = "The rule refers to validation policy v1.5: '4.14 The manifest for your app for SharePoint must not include the DebugInfo element.'",
        Links = new string[] { "Validation policies for the apps submitted to the Office Store", "http://msdn.microsoft.com/en-us/library/jj220035.aspx", "MSDN: DebugInfo element", "http://msdn.microsoft.com/en-us/library/jj583311.aspx" }
        )]
    public class DoNotUseDebugInfoElementInAppManifest : Rule<AppDefinition>
    {
        // Only an Item of type AppPrincipalDefinitionAutoDeployedWebApplication can trigger the
        // rule; a null Item or any other principal type passes without a notification.
        public override void Visit(AppDefinition target, NotificationCollection notifications)
        {
            // if found with content
            if (target.AppPrincipal.Item != null && target.AppPrincipal.Item is AppPrincipalDefinitionAutoDeployedWebApplication &&
                (target.AppPrincipal.Item as AppPrincipalDefinitionAutoDeployedWebApplication).DebugInfo != null)
            {
                // violation
                string message = string.Format(this.MessageTemplate(), target.ReadableElementName);

                // The DebugInfo object is passed as the source with an empty attribute name, so
                // the finding points at the whole element.
                this.Notify(target, message, notifications, (target.AppPrincipal.Item as AppPrincipalDefinitionAutoDeployedWebApplication).DebugInfo, "", target.GetSuppressMessageInfo());
            }
        }
    }
}
