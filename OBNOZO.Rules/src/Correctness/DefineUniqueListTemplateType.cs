/*
 * Reports a ListTemplate whose Type number is also used by another ListTemplate in the same
 * feature. Only templates reached through a feature element manifest, in features that have an Id,
 * are checked. All element definitions of all the feature's manifests are scanned, and the visited
 * template is excluded by its UniqueIdentifier. One notification naming the template, the feature
 * and the Type is raised if any other template shares that Type.
 */
using System.Linq;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Extensibility;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Rules;

namespace OBNOZO.Rules.Correctness
{
    [RuleMetadata(typeof(CorrectnessGroup),
        CheckId = "SPC015506",
        DisplayName = "Define unique attribute 'Type' for ListTemplate",
        Description = "The attribute 'Type' must be unique within the Feature.",
        DefaultSeverity = Severity.Error,
        SharePointVersion = new[] { "12", "14", "15", "16" },
        Message = "The attribute 'Type' of ListTemplate '{0}' is not unique within Feature '{1}' (current value '{2}'). Change the attribute to a unique number.",
        Resolution = "Make attribute 'Type' of a ListTemplate unique within a Feature.")]
    public class DefineUniqueListTemplateType : Rule<ListTemplateDefinition>
    {
        public override void Visit(ListTemplateDefinition target, NotificationCollection notifications)
        {
            // Templates not parented by an element manifest reference have no owning feature here
            // and are skipped.
            var targetReference = target.Parent as ElementManifestReference;

            if (targetReference != null)
            {
                //do not apply this rule for Features without Id!
                if (targetReference.Parent.Id == null)
                    return;


                var feature = targetReference.Parent;

                // Missing manifests or manifest items mean no other template can clash.
                if (feature.ElementManifests == null)
                    return;

                if (feature.ElementManifests.Items == null)
                    return;



                // Null manifests and definition lists are filtered out. Type is compared with
                // Equals, so two templates that both declare Type 100 match, and each of them is
                // reported when it is visited.
                if  ((from t in feature.ElementManifests.Items.Where(t => t.ElementDefinitions != null).Where(t => t.ElementDefinitions.Items != null)
                    from elem in (t).ElementDefinitions.Items.Where(item => item != null)
                    where elem is ListTemplateDefinition
                    where ((ListTemplateDefinition)elem).UniqueIdentifier != target.UniqueIdentifier
                    where ((ListTemplateDefinition)elem).Type.Equals(target.Type)
                    select ((ListTemplateDefinition)elem)).Any())
                {
                    var message = string.Format(this.MessageTemplate(), target.ReadableElementName, feature.ReadableElementName, target.Type);
                    Notify(target, message, notifications, f => f.Type, target.GetSuppressMessageInfo());
                }
            }
        }
    }
}
