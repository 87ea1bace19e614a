/*
 * Adds the dependency-specific fields of a notification to the common notification view model: the
 * source and target elements, their solutions, the relationship between them and flags for where
 * the target lies. Ids, display names and solution names pass through AnonymizeCompanyNames before
 * a report shows them. Element types, categories, the relationship and the flags are returned
 * unchanged.
 */
using OBNOZO.Engine.PortableSerializer;
using OBNOZO.Sdk.Reports;

namespace OBNOZO.Reports.Engine
{
    public class DependencyNotificationViewModel : NotificationViewModel
    {
        /// <summary>
        /// Kept so the getters can read the dependency-specific fields; it is the same object
        /// passed to the base constructor.
        /// </summary>
        private SerializedDependencyNotification notification;

        public DependencyNotificationViewModel(SerializedDependencyNotification notification, SerializedDependencyVisitor visitor)
            : base(notification, visitor)
        {
            this.notification = notification;
        }

        /// <summary>
        /// Element types and categories are not anonymised, unlike the ids and names below.
        /// </summary>
        public string SourceElementType
        {
            get
            {
                return this.notification.SourceElementType;
            }
        }

        public string TargetElementType
        {
            get
            {
                return this.notification.TargetElementType;
            }
        }

        public string SourceElementId
        {
            get
            {
                // Every read runs the anonymisation again; nothing is cached.
                return AnalysisResultReportViewModel.AnonymizeCompanyNames(this.notification.SourceElementId);
            }
        }

        public string TargetElementId
        {
            get
            {
                return AnalysisResultReportViewModel.AnonymizeCompanyNames(this.notification.TargetElementId);
            }
        }

        public string SourceElementDisplayName
        {
            get
            {
                return AnalysisResultReportViewModel.AnonymizeCompanyNames(this.notification.SourceElementDisplayName);
            }
        }

        public string TargetElementDisplayName
        {
            get
            {
                return AnalysisResultReportViewModel.AnonymizeCompanyNames(this.notification.TargetElementDisplayName);
            }
        }
        
        public string TargetElementCategory
        {
            get
            {
                return this.notification.TargetElementCategory;
            }
        }

        public string SourceElementCategory
        {
            get
            {
                return this.notification.SourceElementCategory;
            }
        }

        /// <summary>
        /// Solution names are anonymised like element names.
        /// </summary>
        public string TargetSolution
        {
            get
            {
                return AnalysisResultReportViewModel.AnonymizeCompanyNames(this.notification.TargetSolution);
            }
        }

        public string SourceSolution
        {
            get
            {
                return AnalysisResultReportViewModel.AnonymizeCompanyNames(this.notification.SourceSolution);
            }
        }

        /// <summary>
        /// Passed through as stored, without anonymisation.
        /// </summary>
        /// <summary>
        /// The kind of dependency, as the dependency visitor names it.
        /// </summary>
        public string VisitorDependencyType
        {
            get
            {
                return this.notification.DependencyTypeName;
            }
        }

        public string Relationsship
        {
            get
            {
                return this.notification.Relationsship;
            }
        }

        /// <summary>
        /// The three flags are read from the notification, not computed here.
        /// </summary>
        public bool IsSharePoint 
        {
            get
            {
                return this.notification.IsSharePoint;
            }
        }

        public bool IsExternal
        {
            get
            {
                return this.notification.IsExternal;
            }
        }

        public bool IsCrossPackage
        {
            get
            {
                return this.notification.IsCrossPackage;
            }
        }
    }
    
}
