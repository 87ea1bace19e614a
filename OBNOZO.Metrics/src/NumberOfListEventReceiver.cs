/*
 * Counts, per visited feature, the event receivers whose type name begins with "Field" and reports
 * that number through Notify. Visit walks from element manifests to their element definitions,
 * keeps only receiver collections, flattens their receivers and then tests each receiver's type
 * name.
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
    /// Counts the number of ListEvent Receiver.
    /// </summary>
    [MetricMetadata(typeof(AssemblyArtefactsGroup), CheckId = "SPM010512", DisplayName = "ListEvent Receivers",
        ShortName = "ListEvent Receivers", Description = "Counts the number of ListEvent Receiver.",
        Message = "Feature '{0}' contains {1} ListEvent Receiver", 
        SharePointVersion = new[] { "12", "14", "15", "16" },
        Unit = default(MetricUnit), Aggregation = default(MetricAggregation))]
    public class NumberOfListEventReceiver : Metric<FeatureDefinition>
    {
        #region IMetricRule Members

        public override void Visit(FeatureDefinition feature, NotificationCollection notifications)
        {
            // Stays zero when the feature has no element manifests, so such a feature is still
            // passed to Notify with a count of 0.
            int count = 0;
            
            // Each Where drops a null level before the next step reads it. The prefix test ignores
            // case, so a receiver whose type prints as FieldAdded counts and one printing as
            // ItemAdded does not.
            if(feature.ElementManifests != null)
            count =

                 feature.ElementManifests.Items.Enum().Where(t => t.ElementDefinitions != null)
                .Where(t => t.ElementDefinitions.Items != null)
                .SelectMany(t => t.ElementDefinitions.Items).Where(t => t != null)
                .Where(t => t is ReceiverDefinitionCollection).Cast<ReceiverDefinitionCollection>()
                .SelectMany(t => t.Receiver)
                .Where(t => t.Type.ToString().StartsWith("Field", StringComparison.OrdinalIgnoreCase)).Count();

            Notify(feature, count, notifications, t => t.FeatureName);
        }

        #endregion
    }
}
