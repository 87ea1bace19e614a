/*
 * Warns when an app whose principal is a remote web application also carries a solution package.
 * Visit inspects the package's feature manifests to choose one of two suffixes for the message.
 * The first suggests that the app may be meant as SharePoint-hosted when any feature has element
 * manifests. The second states that the package is empty.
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
    CheckId = "SPC011031",
    DisplayName = "Remove WSP from Provider-hosted App",
    Description = "If an App is deployed as Provider-hosted the App should not contain a WSP. WSPs are only needed for SharePoint-hosted Apps.",
    DefaultSeverity = Severity.Warning,
    SharePointVersion = new string[] { "15", "16" },
    Message = "The App is defined as Provider-hosted but contains a WSP file. Remove the WSP from the App.",
    Resolution = "Remove the WSP from the App or change the type of the App to SharePoint-hosted.")]
    public class RemoveWSPFromProviderHostedApp : Rule<AppDefinition>
    {
        public override void Visit(AppDefinition target, NotificationCollection notifications)
        {
            // Both conditions are needed: a principal of any other kind, or a null Solution, ends
            // the visit without a notification.
            if (target.AppPrincipal.Item is AppPrincipalDefinitionRemoteWebApplication &&
                target.Solution != null)
            {
                bool reallyIntended = true;

                // SharePoint-hosted Apps contain ElementManifests in their Features. Check if such
                // ElementManifests exist in the WSP
                if (target.Solution != null)
                {
                    // Feature manifests with a null definition, null ElementManifests, null Items
                    // or zero items are all ignored; one feature with at least one item makes the
                    // result true.
                    reallyIntended = target.Solution.FeatureManifests.Enum()
                        .Where(feature => feature.FeatureDefinition != null)
                        .Select(feature => feature.FeatureDefinition)
                        .Where(featureDef => featureDef.ElementManifests != null)
                        .Where(featureDef => featureDef.ElementManifests.Items != null)
                        .Where(featureDef => featureDef.ElementManifests.Items.Count() > 0).Any();
                }

                // The template has no placeholders, so it is used as written and one of the two
                // suffixes is appended after it.
                var message = String.Format(this.MessageTemplate());
                if (reallyIntended)
                {
                    message += " The WSP is not empty and contains ElementManifests. Maybe the App is intended to be a SharePoint-hosted App.";
                }
                else
                {
                    message += " The WSP is empty.";
                }

                // The notification is attached to the solution package rather than the app, while
                // the suppression data comes from the app.
                Notify(target.Solution, message,
                    notifications,
                    target.GetSuppressMessageInfo());
            }
        }
    }
}
