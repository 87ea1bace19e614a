/*
 * Warns when a solution's Resource entry points into the folder of a Feature that the same
 * solution also deploys. The resource location's first path segment is taken as the feature folder
 * name. It is then compared with the feature names of the parent solution's feature manifests, and
 * a match means the file belongs inside that Feature as an ElementFile.
 */
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Model.Extensions;
using OBNOZO.Sdk.Rules;
using System;
using System.Linq;
namespace OBNOZO.Rules.Design
{
    /// <summary>
    /// Avoid references to Feature ElementFiles in Resource (SPC060501).
    /// </summary>
    [RuleMetadata(typeof(DeploymentGroup), CheckId = "SPC060501"
        , DisplayName = "Do not deploy Features ElementFiles as Resources"
        , Description = "Resource files can be used to deploy resources to an existing Feature folder. If the target Feature is part of the same solution package binary files should be deployed as ElementFile in the Feature. If the target Feature is not part of the package it does make sense to use Resources (e.g. to deploy additional languages to existing features)."
        , DefaultSeverity = Severity.Warning
        , SharePointVersion = new string[] { "14", "15", "16" }
        , Message = "Deploy Feature file '{0}' as ElementFile in Feature '{1}', not as Resource file."
        , Resolution = "Bad deployment of file 'WebParts.xml':\r\n" +
                        "<code><Solution xmlns=\"http://schemas.microsoft.com/sharepoint/\">\r\n" +
                        "   <Resources>\r\n" +
                        "      ...\r\n" +
                        "      <b><Resource Location=\"FEATURENAME\\WebParts.xml\" /></b> \r\n" +
                        "      ...\r\n" +
                        "   </Resources> \r\n" +
                        "   <FeatureManifests>\r\n" +
                        "      <FeatureManifest Location=\"FEATURENAME\\feature.xml\" /> \r\n" +
                        "   </FeatureManifests>\r\n" +
                        "</Solution></code>\r\n" +
                        "Better depoy the 'WebParts.xml' as ElementFile in the Feature FEATURENAME:\r\n" +
                        "<code><Feature xmlns=\"http://schemas.microsoft.com/sharepoint/\" ... > \r\n" +
                        "   <ElementManifests> \r\n" +
                        "      ... \r\n" +
                        "      <b><ElementFile Location=\"WebParts.xml\" /></b> \r\n" +
                        "      ... \r\n" +
                        "   </ElementManifests> \r\n" +
                        "</Feature></code>"
    )]
    public class DoNotDeployFeatureFilesAsResource: Rule<ResourceDefinition>
    {
        public override void Visit(ResourceDefinition target, NotificationCollection notifications) {
            String locationOfResource = target.Location;
            // The feature name is everything before the first backslash. A location of
            // 'FEATURENAME\WebParts.xml' yields 'FEATURENAME', and deeper paths still use only
            // that first segment.
            int separatorIndex = locationOfResource.IndexOf("\\");
            if (separatorIndex < 0) {
                return;
            }
            String featureNameOfResource = locationOfResource.Substring(0, separatorIndex);

            // The match ignores case, so 'myfeature' and 'MyFeature' are treated as the same
            // Feature. Only the first matching manifest is used, even if several share the name.
            var featureManifestReferenceOfResource = target.Parent.FeatureManifests.Enum().Where(feature => feature.FeatureName.Equals(featureNameOfResource, System.StringComparison.InvariantCultureIgnoreCase)).FirstOrDefault();
            // No match means the resource targets a Feature outside this package, which this rule
            // allows, so nothing is reported.
            if (featureManifestReferenceOfResource != null) {
                // The message names the resource file and the Feature definition it should be
                // moved into.
                String message = String.Format(this.MessageTemplate(), target.ReadableElementName, featureManifestReferenceOfResource.FeatureDefinition.ReadableElementName);
                this.Notify(target, message, notifications, target.GetSuppressMessageInfo());
            }
        }
    }
}
