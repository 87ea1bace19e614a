/*
 * Presents a dependency notification to reports as flat strings and flags about its source
 * element, its target and the kind of dependency. Most properties cast the wrapped notification
 * straight to DependencyNotification and throw InvalidCastException for other types.
 * SourceElementCategory and Relationsship fall back to null or empty instead. The two circular
 * flags are the only state held here; they start false and change only through the internal
 * setters.
 */
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model;
using System.Xml.Serialization;
using OBNOZO.Sdk.Dependencies;

namespace OBNOZO.Engine.Reporting
{
    public class DependencyNotificationViewModel : NotificationViewModel
    {
        #region Variables

        private bool _isCircular;
        private bool _isPackageCircular;

        #endregion Variables

        #region Constructors

        public DependencyNotificationViewModel(DependencyNotification notification) 
            :base(notification)
        {
        }

        #endregion Constructors

        #region Source Element

        public string SourceElementCategory
        {
            get {
                var dependencyNotification = this.notification as DependencyNotification;
                if (dependencyNotification == null)
                    return null;

                return DependencyHelper.GetCategoryFromObject(dependencyNotification.VisitedElement);
            }
        }

        /// <summary>
        /// The visited element must implement IDependencyInformationProvider here, and
        /// IElementSummaryProvider for SourceElementDisplayName, or the cast throws.
        /// </summary>
        public string SourceElementId => ((IDependencyInformationProvider)((DependencyNotification)this.notification).VisitedElement).UniqueIdentifier;

        public string SourceElementDisplayName => ((IElementSummaryProvider)((DependencyNotification)this.notification).VisitedElement).ReadableElementName;

        public string SourceElementType => DependencyHelper.GetDescriptionFromObject(((DependencyNotification)this.notification).VisitedElement);
        
        public string SourceSolution
        {
            get {
                // An element that is not an IChildItem gives an empty solution name, which
                // IsCrossPackage relies on.
                if ((((DependencyNotification)this.notification).VisitedElement as IChildItem) == null)
                    return string.Empty;

                return ((IChildItem)((DependencyNotification)this.notification).VisitedElement).ParentPackage.PackageName;
            }
        }

        #endregion Source Element

        #region Target Element

        public string TargetElementId => ((DependencyNotification)this.notification).Target.UniqueIdentifier;

        /// <summary>
        /// The target must implement IElementSummaryProvider here, while TargetElementId uses
        /// Target's own UniqueIdentifier.
        /// </summary>
        public string TargetElementDisplayName => ((IElementSummaryProvider)((DependencyNotification)this.notification).Target).ReadableElementName;

        public string TargetSolution
        {
            get {
                // Mirrors SourceSolution: a target that is not an IChildItem gives an empty name.
                var targetAsChild = ((DependencyNotification)this.notification).Target as IChildItem;
                if (targetAsChild != null)
                    return targetAsChild.ParentPackage.PackageName;

                return string.Empty;
            }
        }

        public string TargetElementType => DependencyHelper.GetDescriptionFromObject(((DependencyNotification)this.notification).Target);

        public string TargetElementCategory => DependencyHelper.GetCategoryFromObject(((DependencyNotification)this.notification).Target);

        #endregion Target Element

        #region Others

        public string DependencyTypeName
        {
            get {
                // The checks run in priority order and the first match wins. An external target in
                // another solution reads as external, and a circular cross-solution dependency
                // reads as circular. If no check matches, the result is empty.
                if (IsExternal)
                    return "Dependency on external project";

                if (IsSharePoint)
                    return "Dependency on SharePoint";

                if (IsCircular)
                    return "Circular dependency";

                if (IsCrossPackage)
                    return "Dependency between solutions";

                return string.Empty;
            }
        }

        public string DependencyTypeDescription
        {
            // Returns exactly the same texts, in the same order, as DependencyTypeName.
            get {
                if (IsExternal)
                    return "Dependency on external project";

                if (IsSharePoint)
                    return "Dependency on SharePoint";

                if (IsCircular)
                    return "Circular dependency";

                if (IsCrossPackage)
                    return "Dependency between solutions";

                return string.Empty;
            }
        }

        /// <summary>
        /// IsExternal and IsSharePoint split ExternalDependency targets by IsKnown (false means
        /// external, true means SharePoint). At most one of them is true, and both are false for
        /// any other kind of target.
        /// </summary>
        public bool IsExternal => ((DependencyNotification) this.notification).Target is ExternalDependency &&
                                  ((ExternalDependency)((DependencyNotification) this.notification).Target).IsKnown == false;

        public bool IsSharePoint
        {
            get {
                var externalTarget = ((DependencyNotification)this.notification).Target as ExternalDependency;
                if (externalTarget != null && externalTarget.IsKnown == true)
                    return true;

                return false;
            }
        }

        public bool IsCircular => _isCircular;

        internal void SetCircular(bool value)
        {
            _isCircular = value;
        }

        /// <summary>
        /// DependencyTypeName does not consult this flag.
        /// </summary>
        public bool IsPackageCircular => _isPackageCircular;

        internal void SetPackageCircular(bool value)
        {
            _isPackageCircular = value;
        }

        /// <summary>
        /// Compares the two package names as strings. If neither side is an IChildItem, both are
        /// empty and the dependency counts as within one solution; a child item paired with a
        /// non-child counts as cross-package.
        /// </summary>
        public bool IsCrossPackage => this.SourceSolution != this.TargetSolution;

        /// <summary>
        /// Empty when the notification is not a DependencyNotification; otherwise the text of the
        /// Relation value.
        /// </summary>
        public string Relationsship => (this.notification as DependencyNotification)?.Relation.ToString() ?? string.Empty;

        #endregion Others
    }
}
