/*
 * Reports each element manifest or element file listed by an app-web feature whose file is absent.
 * Visit walks the ElementManifests items, tests each reference's ElementFile path with
 * LongFilenameHelper.FileExists and raises one notification per missing file on that reference; it
 * mirrors the host-web rule for AppWebFeatureDefinition.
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
    // Message placeholders: {0} is 'ElementFile' or 'ElementManifest', {1} the reference name and
    // {2} the feature name.
    [OBNOZO.Sdk.RuleMetadata(typeof(DeploymentGroup),
        CheckId = "SPC062152",
       DisplayName = "Deploy missing ElementManifest or ElementFile in Feature (AppWeb)",
        Description = "If ElementManifests or ElementFile are listed in the feature.xml these files must be deployed within the solution package.",
        DefaultSeverity = OBNOZO.Sdk.Severity.Warning,
        SharePointVersion = new string[] { "12", "14", "15", "16" },
        Message = "The {0} '{1}' could not be found within Feature '{2}'. Either add the file to the WSP solution package or remove the {0} entry from the feature.xml.",
        Resolution = "Check the WSP solution file and the feature.xml of the Feature and ensure that the ElementManifest or ElementFile is deployed in the WSP solution package. See sample below: \r\n" +
            "<code><?xml version=\"1.0\" encoding=\"utf-8\" ?> \r\n" +
            "<Feature Title=\"Feature with missing files\"> \r\n" +
            "  <ElementManifests> \r\n" +
            "    <!-- The following file Elements.xml must be present in the folder of the Feature --> \r\n" +
            "    <ElementManifest Location=\"Elements.xml\" /> \r\n" +
            "    ...  \r\n" +
            "    <!-- The following file ONET.xml must be present in the folder 'WebTemplate' within the Feature --> \r\n" +
            "    <ElementFile Location=\"WebTemplate\\ONET.XML\" /> \r\n" +
            "    ... \r\n" +
            "  </ElementManifests> \r\n" +
            "</Feature></code>"
        )]
    public class DeployMissingElementFileInAppWebFeature : Rule<AppWebFeatureDefinition>
    {
        public override void Visit(AppWebFeatureDefinition target, NotificationCollection notifications)
        {
            // Nothing is checked when the feature lists no ElementManifests.
            if (target.ElementManifests == null)
                return;

            // for each file referenced
            foreach (AppWebElementManifestReference file in target.ElementManifests.Items.Enum().ToList())
            {
                // The Items are copied with ToList before the loop; both ElementManifest and
                // ElementFile references are tested.
                if (!LongFilenameHelper.FileExists(file.ElementFile))
                {
                    // The label fills {0} twice in the message, e.g. a missing Elements.xml listed
                    // as a manifest reads 'The ElementManifest ... could not be found ... remove
                    // the ElementManifest entry'.
                    string type = file.IsElementFile ? "ElementFile" : "ElementManifest";
                    string message = string.Format(this.MessageTemplate(), type, file.ReadableElementName, target.ReadableElementName);

                    // Attached to the missing reference, with the feature's suppress-message info.
                    this.Notify(file, message, notifications, target.GetSuppressMessageInfo());
                }
            }
        }
    }
}
