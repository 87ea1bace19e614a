/*
 * Warns when a localized attribute of an element inside an element manifest takes its resource
 * from somewhere other than its parent feature's resources. The message names the resource key,
 * the attribute, the element, the parent feature's readable name and the resource file with
 * '.resx' appended.
 */
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Rules;
using OBNOZO.Sdk.Model.Extensions;
using System;
using Mono.Cecil;

namespace OBNOZO.Rules.Localization
{
    [RuleMetadata(typeof(LocalizationGroup), CheckId = "SPC070002"
        , DisplayName = @"Move resource key of ElementManifest to Feature resources"
        , Description =  @"Localized attributes in ElementManifests (like ContentType) should use resources in the parent Feature, not in a RootFile (like '15\Resources\ResourceFile.resx')."
        , DefaultSeverity = Severity.Warning
        , SharePointVersion = new string[] { "12", "14", "15", "16" }
        , Resolution = @"Localized attributes in ElementManifests (like ContentType) should store resources in the parent Feature, not in a RootFile."
        , Message = @"Move resource key '{0}' of attribute '{1}' in {2} '{3}' to feature '{4}' (currently resource key is stored in RootFile '{5}').")]
    public class UseFeatureResourcesForElements
        : Rule<LocalizableProperty>
    {
        public override void Visit(LocalizableProperty property, NotificationCollection notifications)
        {
            // If property is localized
            if (!property.IsLocalized)
            {
                return;
            }
            // If the property is contained in a ElementManifest
            if (!(property.SharePointElement is ElementManifestChild))
            {
                // Only ElementManifestChild elements provide the ParentFeature that the message
                // needs below. This type check also guarantees that the later cast is not null.
                return;
            }
            // If the element is a featuresource already
            if (property.IsFeatureResource)
            {
                // Keys already stored in feature resources need no move. Unlike the other
                // localization checks, an empty value is not skipped here.
                return;
            }
            // Message
            string featureName = (property.SharePointElement as ElementManifestChild).ParentFeature.ReadableElementName;
            // The '.resx' extension is appended as is, so a ResourceFileNameWithoutExtension of
            // 'MyResources' shows as 'MyResources.resx'.
            string message = String.Format(this.MessageTemplate(), property.ResourceKey, property.PropertyName, property.SharePointElementTypeName, property.SharePointElementDisplayName, featureName, property.ResourceFileNameWithoutExtension + ".resx");
            Notify(property.SharePointElement, message, notifications, property.PropertyName);
        }
    }
}
