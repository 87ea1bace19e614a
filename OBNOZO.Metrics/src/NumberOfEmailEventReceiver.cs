/*
 * Counts, per visited feature, the event receivers whose type name begins with "Email" and reports
 * that number through Notify under the feature name. Visit flattens every receiver collection
 * found in the feature's element manifests and applies a case-insensitive prefix test to each
 * receiver's type name.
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
    /// Counts the number of EmailEvent Receivers.
    /// </summary>
    [MetricMetadata(typeof(AssemblyArtefactsGroup), CheckId = "SPM010513", DisplayName = "EmailEvent Receivers",
        ShortName = "EmailEvent Receivers", Description = "Counts the number of EmailEvent Receivers.",
        Message = "Feature '{0}' contains {1} EmailEvent Receiver", 
        SharePointVersion = new[] { "12", "14", "15", "16" },
        Unit = default(MetricUnit), Aggregation = default(MetricAggregation))]
    public class NumberOfEmailEventReceiver : Metric<FeatureDefinition>
    {
        #region IMetricRule Members

        public override void Visit(FeatureDefinition feature, NotificationCollection notifications)
        {
            // Stays zero when the feature has no element manifests, which still leads to a
            // notification carrying 0.
            int count = 0;
            
            // Only items that are ReceiverDefinitionCollection survive the type filter, so other
            // element kinds in the same manifest never reach the prefix test. Receivers whose type
            // prints as EmailReceived count, and any other type does not.
            if(feature.ElementManifests != null)
            count =

                feature.ElementManifests.Items.Enum().Where(t => t.ElementDefinitions != null)
                .Where(t => t.ElementDefinitions.Items != null)
                .SelectMany(t => t.ElementDefinitions.Items).Where(t => t != null)
                .Where(t => t is ReceiverDefinitionCollection).Cast<ReceiverDefinitionCollection>()
                .SelectMany(t => t.Receiver)
                                .Where(t => t.Type.ToString().StartsWith("Email", StringComparison.OrdinalIgnoreCase))
                .Count();

            Notify(feature, count, notifications, t => t.FeatureName);
        }

        #endregion
    }
}
