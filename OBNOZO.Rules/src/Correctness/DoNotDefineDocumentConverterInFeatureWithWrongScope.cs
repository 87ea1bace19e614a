/*
 * Flags every document converter whose owning feature is not scoped to WebApplication. Visit reads
 * the scope from ParentFeature, and for any other scope it raises one notification that names the
 * feature and the converter.
 */
using System;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Rules;

namespace OBNOZO.Rules.Correctness
{

    [RuleMetadata(typeof(CorrectnessGroup), 
        CheckId="SPC016301",
        DisplayName = "Do not define DocumentConveter in Feature with scope 'Web', 'Site' or 'Farm'",
        Description = "DocumentConveter can only be deployed with Features of scope 'WebApplication'. ",
        DefaultSeverity = Severity.High,
        SharePointVersion = new [] {"12", "14", "15", "16"},
        Message = "Feature '{0}' cannot deploy DocumentConveter '{1}'.",
        Links = new [] {"Elements by Scope", "http://msdn.microsoft.com/en-us/library/ms454835.aspx"},
        Resolution = "The Feature cannot deploy DocumentConveter. Change the scope of the Feature to 'Site', 'WebApplication' or 'Farm' or move the DocumentConveter to a different Feature.")]
    public class DoNotDefineDocumentConverterInFeatureWithWrongScope : Rule<DocumentConverterDefinition>
    {
        public override void Visit(DocumentConverterDefinition target, NotificationCollection notifications)
        {
            FeatureDefinition parent = target.ParentFeature;

            // Only WebApplication passes; Web, Site and Farm features all trigger the
            // notification.
            if (!parent.Scope.Equals(FeatureScope.WebApplication))
            {
                string message = String.Format(this.MessageTemplate(), parent.ReadableElementName, target.ReadableElementName, parent.Scope);

                // The selector anchors the notification on the converter's Name, and the
                // suppression info comes from the converter itself.
                Notify(target, message, notifications, t => t.Name, target.GetSuppressMessageInfo());
            }
        }
    }
}
