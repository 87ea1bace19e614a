/*
 * Counts, per visited feature, the event receivers whose type name begins with "Item" or "Context"
 * and reports the total through Notify under the feature name. Visit follows element manifests to
 * their element definitions, keeps only receiver collections, flattens their receivers and then
 * tests each type name.
 */
using System;
using System.Linq;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Metrics;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Model.Extensions;

namespace OBNOZO.Metrics
{
    /// <summary>
    /// Counts the number of ItemEventReceiver.
    /// </summary>
    [MetricMetadata(typeof(AssemblyArtefactsGroup), CheckId = "SPM010511", DisplayName = "ItemEvent Receivers",
        ShortName = "ItemEvent Receivers", Description = "Counts the number of ItemEventReceiver.",
        Message = "Feature '{0}' contains {1} ItemEvent Receiver", 
        SharePointVersion = new[] { "12", "14", "15", "16" },
        Unit = default(MetricUnit), Aggregation = default(MetricAggregation))]
    public class NumberOfItemEventReceiver : Metric<FeatureDefinition>
    {
        #region IMetricRule Members

        public override void Visit(FeatureDefinition feature, NotificationCollection notifications)
        {
            // Stays zero when the feature has no element manifests, so Notify is still called,
            // with a count of 0.
            int count = 0;
            
            // Null levels are dropped before they are dereferenced, and both prefix tests ignore
            // case. For receivers printing as ItemAdding, ContextEvent and ListAdded the result is
            // 2, since each receiver is counted once by the single Where.
            if(feature.ElementManifests != null)
            count =

                feature.ElementManifests.Items.Enum().Where(t => t.ElementDefinitions != null)
                .Where(t => t.ElementDefinitions.Items != null)
                .SelectMany(t => t.ElementDefinitions.Items).Where(t => t != null)
                .Where(t => t is ReceiverDefinitionCollection).Cast<ReceiverDefinitionCollection>()
                .SelectMany(t => t.Receiver)
                .Where(t => t.Type.ToString().StartsWith("Item", StringComparison.OrdinalIgnoreCase)
                    || t.Type.ToString().StartsWith("Context", StringComparison.OrdinalIgnoreCase))
                .Count();

            Notify(feature, count, notifications, t => t.FeatureName);
        }

        #endregion
    }
}
