/*
 * Scans an app's permission requests and reports every one whose Right is exactly FullControl. One
 * notification is raised per offending request, so an app asking for full control at two scopes
 * yields two findings, each naming its scope.
 */
using System;
using OBNOZO.Sdk.Rules;
using OBNOZO.Sdk.Model.Apps;
using OBNOZO.Sdk;

namespace OBNOZO.Rules.Apps.AppStoreCompatibility
{
    /// <summary>
    /// The Message has two placeholders: {0} takes the app name and {1} the requested scope.
    /// </summary>
    [OBNOZO.Sdk.RuleMetadata(typeof(AppStoreCompatibilityGroup),
        CheckId = "SPC161002", 
        DisplayName = "Do not request full-control permission",
        Description = "An app for SharePoint cannot request full-control permission. Apps for SharePoint that request full-control permissions are not accepted in the Office Store.",
        DefaultSeverity = OBNOZO.Sdk.Severity.Informational,
        SharePointVersion = new string[] { "15", "16" },
        Message = "Do not request full-control permission in app '{0}' (current scope: '{1}').",
        Resolution = "",
        Remarks = "The rule refers to validation policy v1.5: '5.9 Your app for SharePoint cannot request full-control permission.'",
        Links = new string[] { "Validation policies for the apps submitted to the Office Store", "http://msdn.microsoft.com/en-us/library/jj220035.aspx", "MSDN: DebugInfo element", "http://msdn.microsoft.com/en-us/library/jj583311.aspx" }
        )]
    public class DoNotUseFullControlPermission : Rule<AppDefinition>
    {
        public override void Visit(AppDefinition target, NotificationCollection notifications)
        {
            // if found with content
            if (target.AppPermissionRequests != null && target.AppPermissionRequests.AppPermissionRequest != null)
            {
                // Reached only when both the permission-requests container and its request list
                // exist; otherwise the app passes unchecked.
                foreach (AppPermissionRequestDefinition permissionRequest in target.AppPermissionRequests.AppPermissionRequest)
                {
                    // The comparison is ordinal and case-sensitive: 'FullControl' matches, while
                    // 'fullcontrol' does not.
                    if (permissionRequest.Right.Equals("FullControl"))
                    {
                        // violation
                        string message = string.Format(this.MessageTemplate(), target.ReadableElementName, permissionRequest.Scope);

                        // The finding points at the Right attribute of this individual request
                        // element.
                        this.Notify(target, message, notifications, permissionRequest, "Right", target.GetSuppressMessageInfo());
                    }
                }
            }
        }
    }
}
