/*
 * Root object of an analysis manifest, read by XmlSerializer. It holds run and license details;
 * rule, metric, dependency and inventory categories; visitors and notifications with their
 * suppressed counterparts; reports, messages and statistics; and the element tree under
 * ModellTree. Its UpdateReferences sets the parent link of every tree node, which the serializer
 * does not restore, so it must run after loading and before GetParentPackage is used. Clone gives
 * a shallow copy.
 */
using System;

namespace OBNOZO.Engine.PortableSerializer
{
    public class OBNOZOAnalysisResult
    {
        
        public string ExecutionTime;
        public int ExecutionDurationInSeconds;
        public string VersionNumber;
        public DateTime DateCreated;
        public string License;
        public string LicensedForEmail;
        public bool LicenseIsTrial;
        public bool LicenseIsFreeVersion;
        public string LicenseIsFreeVersionReason;
        public bool LicenseHasActivationIssue;
        public string LicenseChallengeCode;
        public string LicenseActivationString;
        public string Identifier;
        public string GeneratedWith;
        public int NumberOfPackages;

        public int AnalyzedElements;
        public int AppliedRuleVisitors;
        public SerializedSourceFileViewModel[] SourceFiles;

        public string SettingsName;
        public string SettingsFilename;

        public SerializedRuleCategory[] RuleCategories;
        public SerializedMetricCategory[] MetricCategories;
        public SerializedDependencyCategory[] DependencyCategories;
        public SerializedInventoryCategory[] InventoryCategories;
        public SerializedRuleVisitor[] RuleVisitors;
        public SerializedMetricVisitor[] MetricVisitors;
        public SerializedDependencyVisitor[] DependencyVisitors;
        public SerializedInventoryVisitor[] InventoryVisitors;

        /// <summary>
        /// These four arrays are the ones a package's UpdateReferences walks to set
        /// ParentAnalysisPackage. The suppressed arrays below are not linked.
        /// </summary>
        public SerializedRuleNotification[] RuleNotifications;
        public SerializedMetricNotification[] MetricNotifications;
        public SerializedDependencyNotification[] DependencyNotifications;
        public SerializedInventoryNotification[] InventoryNotifications;

        public SerializedReport[] Reports;
        public SerializedStatusMessage[] StatusMessages;
        public SerializedException[] Exceptions;
        /// <summary>
        /// The root's type is what GetParentPackage stops at, so the direct children of this node
        /// count as packages.
        /// </summary>
        public SerializedSharePointApplication ModellTree;
        public string LogFile;

        public void UpdateReferences()
        {
            this.UpdateChildsNodes(ModellTree);
        }

        /// <summary>
        /// Each child gets the node whose tree contains it: for root R holding A, and A holding B,
        /// A's parent becomes R and B's parent becomes A, while R's own parent stays unset. Null
        /// trees or node lists are skipped.
        /// </summary>
        private void UpdateChildsNodes(SerializedNode parent)
        {
            if (parent != null && parent.SerializedTrees!=null)
            {
                foreach (SerializedTree serializedTree in parent.SerializedTrees)
                {
                    if (serializedTree.SerializedNodes != null)
                    {
                        foreach (SerializedNode node in serializedTree.SerializedNodes)
                        {
                            node.SetParent(parent);
                            UpdateChildsNodes(node);
                        }
                    }
                }
            }
        }


       
        
        
        /// <summary>
        /// These totals are stored as read and are not recomputed from the notification arrays
        /// here.
        /// </summary>
        public int NumberOfExceptions { get; set; }
        public int NumberOfCriticalErrors { get; set; }
        public int NumberOfErrors { get; set; }
        public int NumberOfCriticalWarnings { get; set; }
        public int NumberOfWarnings { get; set; }
        public int NumberOfInformations { get; set; }
        public int NumberOfInventories { get; set; }
        public int NumberOfMetrics { get; set; }
        public int NumberOfDependencies { get; set; }

        public bool IsRuleNotificationsLimited { get; set; }
        public bool IsMetricNotificationsLimited { get; set; }
        public bool IsDependencyNotificationsLimited { get; set; }
        public bool IsInventoryNotificationsLimited { get; set; }

        public SerializedStatisticData[] SolutionStatistics { get; set; }
        public SerializedIgnoredFile[] IgnoredFiles { get; set; }
        
        
        public SerializedRuleNotification[] SuppressedRuleNotifications { get; set; }
        public SerializedMetricNotification[] SuppressedMetricNotifications { get; set; }
        public SerializedDependencyNotification[] SuppressedDependencyNotifications { get; set; }
        public SerializedInventoryNotification[] SuppressedInventoryNotifications { get; set; }

        public SerializedLoadedVisitor[] LoadedRuleVisitors { get; set; }
        public SerializedLoadedVisitor[] LoadedMetricVisitors { get; set; }
        public SerializedLoadedVisitor[] LoadedInventoryVisitors { get; set; }
        public SerializedLoadedVisitor[] LoadedDependencyVisitors { get; set; }

        /// <summary>
        /// MemberwiseClone copies field values only, so the copy shares every array and the tree
        /// with the original. Replacing an array on the copy leaves the original alone, but
        /// changing an element changes both.
        /// </summary>
        public OBNOZOAnalysisResult Clone()
        {
            return (OBNOZOAnalysisResult)this.MemberwiseClone();
        }

    }
}
