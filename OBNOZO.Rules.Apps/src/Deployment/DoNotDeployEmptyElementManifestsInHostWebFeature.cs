/*
 * Reports element manifests of a host-web feature that exist on disk but define no elements. Visit
 * skips ElementFile references, and for each manifest whose parsed ElementDefinitions is present
 * but has a null or empty Items list, checks that the file exists before raising one notification
 * on that reference.
 */
using System;
using System.Linq;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Helpers;
using OBNOZO.Sdk.Rules;
using OBNOZO.Sdk.Model.Apps;
using OBNOZO.Sdk.Model.Extensions;

namespace OBNOZO.Rules.Apps.Deployment
{
    /// <summary>
    /// Message placeholders: {0} is the manifest name and {1} the feature name.
    /// </summary>
    [OBNOZO.Sdk.RuleMetadata(typeof(DeploymentGroup),
        CheckId = "SPC062191",
        DisplayName = "Do not deploy empty ElementManifests in Features (HostWeb)",
        Description = "ElementManifests files in Features which do not contain any element have no purpose and should be removed from the solution.",
        DefaultSeverity = OBNOZO.Sdk.Severity.Warning,
        SharePointVersion = new string[] { "12", "14", "15", "16" },
        Message = "The ElementManifest '{0}' in Feature '{1}' contains no elements. Remove the ElementManifest from the Feature because it has no purpose.",
        Resolution = "Remove the ElementManifest from the solution. \r\n" +
            "<strong>Bad Practice</strong> \r\n" +
            "<code><?xml version=\"1.0\" encoding=\"utf-8\" ?> \r\n" +
            "<Elements xmlns=\"http://schemas.microsoft.com/sharepoint/\"> \r\n" +
            "  <!-- no elements defined in XML, file should be removed -->  \r\n" +
            "</Elements></code>"
        )]
    public class DoNotDeployEmptyElementManifestsInHostWebFeature : Rule<HostWebFeatureDefinition>
    {
        public override void Visit(HostWebFeatureDefinition target, NotificationCollection notifications)
        {
            // No ElementManifests section means there is nothing to check.
            if (target.ElementManifests == null)
                return;

            // for each file referenced
            foreach (HostWebElementManifestReference file in target.ElementManifests.Items.Enum().Where(file => !file.IsElementFile).ToList())
            {
                // if XML defined
                if (file.ElementDefinitions != null)
                {
                    // element defined
                    if (file.ElementDefinitions.Items != null && file.ElementDefinitions.Items.Count() != 0)
                    {
                        // One item or more passes. A manifest whose ElementDefinitions is null
                        // never reaches this point and is never reported by this rule.
                        continue;
                    }

                    // violation if file exists
                    if (LongFilenameHelper.FileExists(file.ElementFile))
                    {
                        // The FileExists check keeps a missing file from being reported as empty;
                        // missing files are the subject of the missing-file rule.
                        string message = string.Format(this.MessageTemplate(), file.ReadableElementName, target.ReadableElementName);
                        // One notification per empty manifest, attached to the reference with the
                        // feature's suppress-message info.
                        this.Notify(file, message, notifications, target.GetSuppressMessageInfo());
                    }
                }
            }
        }
    }
}
