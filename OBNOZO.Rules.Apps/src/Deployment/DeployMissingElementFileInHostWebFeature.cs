/*
 * Reports each entry in a host-web feature's element-manifest list whose file is not on disk.
 * Visit walks every ElementManifest and ElementFile reference, checks its ElementFile path through
 * LongFilenameHelper.FileExists, and raises one notification per missing file, attached to the
 * reference rather than the feature.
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
       CheckId = "SPC062182",
       DisplayName = "Deploy missing ElementManifest or ElementFile in Feature (HostWeb)",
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
    public class DeployMissingElementFileInHostWebFeature : Rule<HostWebFeatureDefinition>
    {
        public override void Visit(HostWebFeatureDefinition target, NotificationCollection notifications)
        {
            // A feature with no ElementManifests section has nothing to check.
            if (target.ElementManifests == null)
                return;

            // for each file referenced
            foreach (HostWebElementManifestReference file in target.ElementManifests.Items.Enum().ToList())
            {
                // The Items are copied with ToList before iterating. Manifests and element files
                // are both checked here, unlike the empty-manifest rule, which skips element
                // files.
                if (!LongFilenameHelper.FileExists(file.ElementFile))
                {
                    // IsElementFile picks the label used in both {0} slots of the message, e.g. a
                    // missing ONET.XML listed as ElementFile yields 'The ElementFile ... could not
                    // be found'.
                    string type = file.IsElementFile ? "ElementFile" : "ElementManifest";
                    string message = string.Format(this.MessageTemplate(), type, file.ReadableElementName, target.ReadableElementName);

                    // Attached to the missing reference, with the feature's suppress-message info.
                    this.Notify(file, message, notifications, target.GetSuppressMessageInfo());
                }
            }
        }
    }
}
