/*
 * Reports a content type whose element manifest belongs to a feature with a scope other than Web
 * or Site. The check follows the content type to its element manifest, then that manifest to its
 * feature. Content types reached any other way, or manifests without a feature, produce no
 * notification.
 */
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Rules;

namespace OBNOZO.Rules.Correctness
{
    /// <summary>
    /// Verify that elements of type ContentType are deployed with a feature of scope "Web" or "Site".
    /// </summary>
    [RuleMetadata(typeof(CorrectnessGroup),
        CheckId = "SPC015202",
        DisplayName = "Do not define ContentType in Feature with scope 'WebApplication' or 'Farm'",
        Description = "ContentType can only be deployed with Features of scope 'Web' or 'Site'. ",
        DefaultSeverity = Severity.Error,
        SharePointVersion = new string[] { "12", "14", "15", "16" }, Message = "Feature '{0}' cannot deploy ContentType '{1}'.",
        Resolution = "The Feature cannot deploy ContentType. Change the scope of the Feature to 'Web' or 'Site' or move the ContentType to a different Feature.",
        Links = new string[] { 
        "Elements by Scope", "http://msdn.microsoft.com/en-us/library/ms454835.aspx" }
        )]
    public class DoNotDefineContentTypeInFeatureWithWrongScope : Rule<ContentTypeDefinition>
    {
        public override void Visit(ContentTypeDefinition target, NotificationCollection notifications)
        {
            // A null result from the as-cast means the content type lives outside an element
            // manifest, and it is skipped.
            var elementManifest = target.Parent as ElementManifestReference;
            if (elementManifest != null)
            {
                // Element Manifest
                if (elementManifest.Parent != null)
                {
                    // Feature
                    FeatureDefinition feature = elementManifest.Parent;
                    // Only Web and Site pass, so a Farm or WebApplication feature yields one
                    // notification for each content type it deploys.
                    if (!(feature.Scope.Equals(FeatureScope.Web) || feature.Scope.Equals(FeatureScope.Site)))
                    {
                        var message = string.Format(this.MessageTemplate(), feature.ReadableElementName, target.ReadableElementName, feature.Scope);
                        // The selector anchors the notification on the content type's Name
                        // attribute.
                        Notify(target, message, notifications, t => t.Name, target.GetSuppressMessageInfo());
                    }
                }
            }

        }
    }
}
