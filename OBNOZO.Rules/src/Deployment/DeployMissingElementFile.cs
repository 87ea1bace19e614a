/*
 * Warns about ElementManifest and ElementFile entries of a Feature whose files are absent from
 * disk. Visit walks the Feature's element entries and tests each file path with
 * LongFilenameHelper. It raises one warning per missing file on the entry itself, labelled with
 * its kind.
 */
using OBNOZO.Sdk;
using OBNOZO.Sdk.Helpers;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Model.Extensions;
using OBNOZO.Sdk.Rules;
using System;
using System.Linq;


namespace OBNOZO.Rules.Deployment 
{
    /// <summary>
    /// Rule Detection and Notification
    /// </summary>
    [RuleMetadata(typeof(DeploymentGroup)
          , CheckId = "SPC062102"
          , DisplayName = "Deploy missing ElementManifest or ElementFile in Feature"
          , Description = "If ElementManifests or ElementFile are listed in the feature.xml these files must be deployed within the solution package."
          , Message = "The {0} '{1}' could not be found within Feature '{2}'. Either add the file to the WSP solution package or remove the {0} entry from the feature.xml."
          , Resolution = @"Check the WSP solution file and the feature.xml of the Feature and ensure that the ElementManifest or ElementFile is deployed in the WSP solution package. See sample below: 
<code><?xml version=""1.0"" encoding=""utf-8"" ?> 
<Feature Title=""Feature with missing files""> 
  <ElementManifests> 
    <!-- The following file Elements.xml must be present in the folder of the Feature --> 
    <ElementManifest Location=""Elements.xml"" /> 
    ...  
    <!-- The following file ONET.xml must be present in the folder 'WebTemplate' within the Feature --> 
    <ElementFile Location=""WebTemplate\ONET.XML"" /> 
    ... 
  </ElementManifests> 
</Feature></code>"
    , DefaultSeverity = Severity.Warning
    , SharePointVersion = new string[] { "12", "14", "15", "16" })]
    public class DeployMissingElementFile : Rule<FeatureDefinition>
    {
        /// <summary>
        /// Implement delegate to evaluate 
        /// </summary>
        /// <param name="target">visited the target object</param>
        /// <param name="notifications">used to notify detection to the registered notification handler</param>
        public override void Visit(FeatureDefinition target, NotificationCollection notifications)
        {
            // Without an ElementManifests section there are no entries to test.
            if (target.ElementManifests == null)
                return;
            // Each item is cast explicitly to ElementManifestReference; the list is a snapshot of
            // the items taken before the loop.
            foreach (ElementManifestReference location in target.ElementManifests.Items.Enum().ToList())
            {
                // Manifests and element files go through the same existence test, unlike the
                // assembly rule, which looks only at ElementFiles.
                if (!LongFilenameHelper.FileExists(location.ElementFile))
                {
                    // The label fills both {0} placeholders of the template, so the entry kind
                    // appears at the start and again in "remove the ... entry".
                    string type = (location.IsElementFile) ? "ElementFile" : "ElementManifest";
                    string message = string.Format(this.MessageTemplate(), type, location.ReadableElementName, target.ReadableElementName);
                    // The warning is filed on the missing entry, while suppression comes from the
                    // Feature.
                    Notify(location, message, notifications, target.GetSuppressMessageInfo());
                }
            }
        }
    }
}
