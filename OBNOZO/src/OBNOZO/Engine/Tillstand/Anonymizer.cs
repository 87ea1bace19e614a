/*
 * Decides, per analysis request, whether findings have their messages and file locations blanked
 * before reporting. A full-anonymization request blanks every notification with "***". Otherwise
 * four flags come from LicenseValidator, one per analysis type, and a notification of a flagged
 * type is blanked with "name" on a random draw. The notification is changed in place and returned.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Dependencies;
using OBNOZO.Sdk.Engine;
using OBNOZO.Sdk.Reports;

namespace OBNOZO.Engine.Tillstand
{
    public class Anonymizer : IAnonymizer
    {
        #region Privates

        private readonly bool anonymizeRules;
        private readonly bool anonymizeInventories;
        private readonly bool anonymizeMetrics;
        private readonly bool anonymizeDependencies;
        private bool anonymize;
        private bool fullAnonymization;

        #endregion

        #region ctor

        public Anonymizer(IAnalysisRequest request)
        {
            // Returns early, leaving the four per-type flags false; full mode never consults them.
            if(request.DoFullAnonymization)
            {
                fullAnonymization = true;
                anonymize = true;
                return;
            }

            List<string> loadedLicences = request.Licenses;
            anonymizeRules = LicenseValidator.CanRunAnalysis(loadedLicences, AnalysisType.Rule);
            anonymizeDependencies = LicenseValidator.CanRunAnalysis(loadedLicences, AnalysisType.Dependency);
            anonymizeInventories = LicenseValidator.CanRunAnalysis(loadedLicences, AnalysisType.Inventory);
            anonymizeMetrics = LicenseValidator.CanRunAnalysis(loadedLicences, AnalysisType.Metric);

            // anonymize sums up the four flags, so AnonymizeNotification can return at once when
            // none is set.
            if (anonymizeRules || anonymizeDependencies || anonymizeInventories || anonymizeMetrics)
            {
                anonymize = true;
            }
        }

        #endregion

        #region IAnonymizer Members

        public bool AnonymizeRules
        {
            get { return anonymizeRules; }
        }

        public bool AnonymizeInventories
        {
            get { return anonymizeInventories; }
        }

        public bool AnonymizeMetrics
        {
            get { return anonymizeMetrics; }
        }

        public bool AnonymizeDependencies
        {
            get { return anonymizeDependencies; }
        }

        public Notification AnonymizeNotification(Notification notification)
        {
            if(!anonymize)
            {
                return notification;
            }

            // In the partial case, && binds tighter than ||, so each notification type is tested
            // against its own flag; notifications of other types pass through unchanged.
            if (fullAnonymization)
            {
                anonymizeFull(notification, "***");
            }
            else if (notification is RuleNotification && AnonymizeRules ||
                notification is InventoryNotification && AnonymizeInventories ||
                notification is DependencyNotification && AnonymizeDependencies ||
                notification is MetricNotification && AnonymizeMetrics)
            {
                // Only some matching notifications are blanked, as decided by anonymizeFilename.
                if(anonymizeFilename(notification))
                {
                    anonymizeFull(notification, "name");
                }
            }

            return notification;
        }

        /// <summary>
        /// Overwrites the message and both relative file names with the given text. It also clears
        /// the source location, line number, temp file name and source file name.
        /// </summary>
        private void anonymizeFull(Notification notification, string name)
        {
            notification.Message = name;
            notification.ElementSummary.WspRelativeFilename = name;
            notification.ElementSummary.HiveRelativeFilename = name;
            notification.ElementSummary.SourceCodeLocation = string.Empty;
            notification.ElementSummary.SourceCodeLineNumber = 0;
            notification.ElementSummary.TempFileName = string.Empty;
            notification.ElementSummary.WspRelativeSourceCodeFilename = string.Empty;

            RuleNotification ruleNotification = notification as RuleNotification;
            if (ruleNotification != null)
            {
                ruleNotification.ElementSummary.SourceCodeLocation = string.Empty;
            }

            InventoryNotification inventoryNotification = notification as InventoryNotification;
            if (inventoryNotification != null)
            {
                // Every odd index of InventoryValues is replaced, so {a, b, c, d} becomes {a,
                // name, c, name}.
                for (int i = 0; i < inventoryNotification.InventoryValues.Count(); i++)
                {
                    if (i%2 != 0)
                    {
                        inventoryNotification.InventoryValues[i] = "name";
                    }
                }
            }
        }

        /// <summary>
        /// Next(0, 100) returns 0 to 99, and 0 through 12 return true, so about 13 in 100 calls
        /// blank the notification. The notification argument is not read.
        /// </summary>
        private bool anonymizeFilename(Notification notification)
        {
            Random random = new Random();
            if (random.Next(0, 100) <= 12)
            {
                return true;
            }
            return false;
        }

        #endregion
    }
}
