/*
 * For one feature, counts the element manifest items that are files ending in .xsn and reports
 * that number as a notification. Unlike the type-based feature metrics, it filters the manifest
 * items directly by file extension.
 */
using System;
using System.Linq;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Metrics;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Model.Extensions;

namespace OBNOZO.Metrics
{
    [MetricMetadata(typeof(SolutionArtefactsGroup), CheckId = "SPM010411", DisplayName = "InfoPath Forms", ShortName = "InfoPath Forms",
    	Message = "Feature '{0}' contains {1} InfoPath Forms",
    	Description = "Counts the number of InfoPath Forms in a feature.",
    	SharePointVersion = new[] { "12", "14", "15", "16" })]
    public class NumberOfInfoPathForms : Metric<FeatureDefinition>
    {
        public override void Visit(FeatureDefinition target, NotificationCollection notifications)
        {
            int count = 0;

            // When ElementManifests is null, count stays 0, and a notification is still raised
            // with that zero.
            if (target.ElementManifests != null)
                count = target.ElementManifests.Items.Enum().Where(e => e.IsElementFile).Where(e => e.ElementFile.EndsWith(".xsn", StringComparison.InvariantCultureIgnoreCase)).Count();

            Notify(target, count, notifications, t => t.FeatureName);

        }
    }
}
