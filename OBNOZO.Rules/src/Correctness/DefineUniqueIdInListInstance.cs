/*
 * Reports a ListInstance whose Id repeats the Id of another ListInstance in the same feature. It
 * scans every element definition in every element manifest of the feature and excludes the visited
 * instance by its UniqueIdentifier. One notification is raised on the visited instance if any
 * other instance has an equal Id. Each member of a duplicate pair is therefore reported when it is
 * visited.
 */
using System.Linq;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Extensibility;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Rules;

namespace OBNOZO.Rules.Correctness
{
    [RuleMetadata(typeof(CorrectnessGroup),
       CheckId = "SPC015403",
       DisplayName = "Define unique value for attribute 'Id' in ListInstance",
       Description = "If a value is defined for attribute 'Id' is defined in a ListInstance the value must be unique within the same Feature.",
       DefaultSeverity = Severity.Error,
       SharePointVersion = new[] { "12", "14", "15", "16" },
       Message = "Define unique value for attribute 'Id' in ListInstance '{0}' (duplicate value '{1}').",
       Resolution = "Define a unique value for attribute 'Id' in a ListInstance. The Id must be unique within a Feature.")]
    public class DefineUniqueIdInListInstance : Rule<ListInstanceDefinition>
    {
        public override void Visit(ListInstanceDefinition target, NotificationCollection notifications)
        {
            // ListInstances without an Id are neither checked nor counted as duplicates of others.
            if (string.IsNullOrEmpty(target.Id))
                return;


            var feature =
                (target).ParentFeature;

            // A feature with no manifests or no manifest items has nothing to compare against.
            if (feature.ElementManifests == null)
                return;

            if (feature.ElementManifests.Items == null)
                return;


            // Manifests or definition lists that are null are filtered out rather than failing.
            // The Id comparison is ordinal and case-sensitive, so Tasks and tasks are not treated
            // as duplicates.
            if  ((from t in feature.ElementManifests.Items.Where(t => t.ElementDefinitions != null).Where(t => t.ElementDefinitions.Items != null)
                from elem in (t).ElementDefinitions.Items.Where(item => item != null)
                where elem is ListInstanceDefinition
                where ((ListInstanceDefinition)elem).UniqueIdentifier != target.UniqueIdentifier
                where !string.IsNullOrEmpty(((ListInstanceDefinition)elem).Id)
                where ((ListInstanceDefinition)elem).Id.Equals(target.Id)
                select ((ListInstanceDefinition)elem)).Any())
            {
                var message = string.Format(this.MessageTemplate(), target.ReadableElementName, target.Id);
                Notify(target, message, notifications, f => f.Id, target.GetSuppressMessageInfo());
            }


        }
    }
}
