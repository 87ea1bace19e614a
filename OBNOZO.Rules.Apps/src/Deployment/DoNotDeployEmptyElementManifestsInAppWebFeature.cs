/*
 * Reports each element manifest reference in an app-web feature that has no element definitions
 * while its file still exists on disk. Visit runs once per AppWebFeatureDefinition and returns at
 * once when the feature has no manifest list. It then filters the references and raises one
 * Warning per empty manifest, formatted from the message template with the manifest name and then
 * the feature name.
 */
using OBNOZO.Sdk;
using OBNOZO.Sdk.Helpers;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Model.Apps;
using OBNOZO.Sdk.Model.Extensions;
using OBNOZO.Sdk.Rules;
using System;
using System.Linq;

namespace OBNOZO.Rules.Apps.Deployment
{
    [RuleMetadata(typeof(DeploymentGroup),
                  CheckId = "SPC062161",
                  DisplayName = "Do not deploy empty ElementManifests in Features (AppWeb)",
                  Description = "ElementManifests files in Features which do not contain any element have no purpose and should be removed from the solution.",
                  DefaultSeverity = Severity.Warning,
                  SharePointVersion = new string[] { "12", "14", "15", "16" },
                  Message = "The ElementManifest '{0}' in Feature '{1}' contains no elements. Remove the ElementManifest from the Feature because it has no purpose.",
                  Resolution = "Remove the ElementManifest from the solution. \r\n" +
                               "<strong>Bad Practice</strong> \r\n" +
                               "<code><?xml version=\"1.0\" encoding=\"utf-8\" ?> \r\n" +
                               "<Elements xmlns=\"http://schemas.microsoft.com/sharepoint/\"> \r\n" +
                               "  <!-- no elements defined in XML, file should be removed -->  \r\n" +
                               "</Elements></code>")]
    public class DoNotDeployEmptyElementManifestsInAppWebFeature : Rule<AppWebFeatureDefinition>
    {
        public override void Visit(AppWebFeatureDefinition target, NotificationCollection notifications)
        {
            if (target.ElementManifests == null)
                return;

            // Only references whose IsElementFile flag is false are examined; ToList materialises
            // the filtered sequence before the loop starts.
            foreach (AppWebElementManifestReference elementManif in
                target.ElementManifests.Items.Enum().Where(file => !file.IsElementFile).ToList())
            {
                // A reference whose ElementDefinitions is null is passed over, not reported; only
                // a present container whose Items is null or has zero entries counts as empty.
                if (elementManif.ElementDefinitions != null)
                {
                    if (elementManif.ElementDefinitions.Items == null || elementManif.ElementDefinitions.Items.Count() == 0)
                    {
                        // A reference whose file does not exist is never reported, even when it
                        // has no elements.
                        if (elementManif.ElementFile.FileExists())
                        {
                            var message = String.Format(this.MessageTemplate(),
                                elementManif.ReadableElementName,
                                target.ReadableElementName);
                            // The notification is attached to the manifest reference, while the
                            // suppression data comes from the owning feature.
                            Notify(elementManif, message, notifications,
                                target.GetSuppressMessageInfo());
                        }
                    }
                }
            }
        }
    }
}
