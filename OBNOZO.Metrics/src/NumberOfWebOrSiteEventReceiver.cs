/*
 * Counts, per visited feature, the event receivers whose type name begins with "Web" or "Site" and
 * reports the total through Notify, labelled with the feature name. The query has the same shape
 * as the other receiver metrics here and differs only in the final prefix test.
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
    /// Counts the number of WebEvent Receiver.
    /// </summary>
    [MetricMetadata(typeof(AssemblyArtefactsGroup), CheckId = "SPM010514", DisplayName = "WebEvent Receivers",
        ShortName = "WebEvent Receivers", Description = "Counts the number of WebEvent Receiver.",
        Message = "Feature '{0}' contains {1} WebEvent Receiver", 
        SharePointVersion = new[] { "12", "14", "15", "16" },
        Unit = default(MetricUnit), Aggregation = default(MetricAggregation))]
    public class NumberOfWebOrSiteEventReceiver : Metric<FeatureDefinition>
    {
        #region IMetricRule Members

        public override void Visit(FeatureDefinition feature, NotificationCollection notifications)
        {
            // Stays zero when the feature has no element manifests, so the later Notify call still
            // runs with a count of 0.
            int count = 0;
            
            // Null manifests' definitions, null item lists and null items are filtered out before
            // they are read. The prefix test ignores case, so if one collection holds receivers
            // printing as WebDeleting, SiteDeleted and ItemAdded, the count is 2.
            if(feature.ElementManifests != null)
            count =

                feature.ElementManifests.Items.Enum().Where(t => t.ElementDefinitions != null)
                .Where(t => t.ElementDefinitions.Items != null)
                .SelectMany(t => t.ElementDefinitions.Items).Where(t => t != null)
                .Where(t => t is ReceiverDefinitionCollection).Cast<ReceiverDefinitionCollection>()
                .SelectMany(t => t.Receiver)
                                .Where(t => t.Type.ToString().StartsWith("Web", StringComparison.OrdinalIgnoreCase)
                                            || t.Type.ToString().StartsWith("Site", StringComparison.OrdinalIgnoreCase))
                .Count();

            Notify(feature, count, notifications, t => t.FeatureName);
        }

        #endregion
    }
}
