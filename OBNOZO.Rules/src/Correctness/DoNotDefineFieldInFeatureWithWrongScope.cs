/*
 * Reports a field whose element manifest belongs to a feature with a scope other than Web or Site.
 * The check follows the field to its parent element manifest, then that manifest to its feature.
 * Only fields reached through that chain are judged; a field with any other parent, or a manifest
 * with no feature, produces nothing.
 */
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Rules;

namespace OBNOZO.Rules.Correctness
{
    /// <summary>
    /// Verify that elements of type Field are deployed with a feature of scope "Web" or "Site".
    /// </summary>
    [RuleMetadata(typeof(CorrectnessGroup),
        CheckId = "SPC015101",
        DisplayName = "Do not define Field in Feature with scope 'WebApplication' or 'Farm'",
        Description = "Field can only be deployed with Features of scope 'Web' or 'Site'. ",
        DefaultSeverity = Severity.Error,
        SharePointVersion = new string[] { "12", "14", "15", "16" }, Message = "Feature '{0}' cannot deploy Field '{1}'.",
        Resolution = "The Feature cannot deploy Field. Change the scope of the Feature to 'Web' or 'Site' or move the Field to a different Feature.",
        Links = new string[] { 
        "Elements by Scope", "http://msdn.microsoft.com/en-us/library/ms454835.aspx" }
        )]
    public class DoNotDefineFieldInFeatureWithWrongScope : Rule<FieldDefinition>
    {
        public override void Visit(FieldDefinition field, NotificationCollection notifications)
        {
            // The as-cast yields null for fields not owned by an element manifest, and those
            // fields are skipped.
            var elementManifest = field.Parent as ElementManifestReference;
            if (elementManifest != null)
            {
                // Element Manifest
                if (elementManifest.Parent != null)
                {
                    // Feature
                    FeatureDefinition feature = elementManifest.Parent;
                    // Any scope other than Web or Site fails, so WebApplication and Farm features
                    // are reported with one notification per field they deploy.
                    if (!(feature.Scope.Equals(FeatureScope.Web) || feature.Scope.Equals(FeatureScope.Site)))
                    {
                        var message = string.Format(this.MessageTemplate(), feature.ReadableElementName, field.ReadableElementName, feature.Scope);
                        // The selector anchors the notification on the field's Name attribute.
                        Notify(field, message, notifications, t => field.Name, field.GetSuppressMessageInfo());
                    }
                }

            }
        }
    }
}
