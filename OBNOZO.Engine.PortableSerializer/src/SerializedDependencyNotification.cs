/*
 * One dependency between a source and a target element: the relationship, the id, display name,
 * type, category and solution of each side, the target as text, the flags for where the target
 * lies, and the dependency type's name and description. The read-only members give some of these
 * under the names the reports, the comparison and the benchmark read; Kind puts dependencies on
 * external assemblies apart from all others. The attributes name its XML element
 * DependencyNotification.
 */
using System.Xml.Serialization;

namespace OBNOZO.Engine.PortableSerializer
{
    [XmlTypeAttribute("DependencyNotification")]
    [XmlRoot("DependencyNotification")]
    public class SerializedDependencyNotification : SerializedNotification
    {
        public enum DependencyNotficationKindList
        {
            SharePointDependency, AssemblyDependency
        }

        #region Properties

        public string Relationsship { get; set; }

        public string SourceElementCategory { get; set; }
        public string SourceElementDisplayName { get; set; }
        public string SourceElementId { get; set; }
        public string SourceElementType { get; set; }
        public string SourceSolution { get; set; }

        public string Target { get; set; }
        public string TargetElementCategory { get; set; }
        public string TargetElementDisplayName { get; set; }
        public string TargetElementId { get; set; }
        public string TargetElementType { get; set; }
        public string TargetSolution { get; set; }

        public bool IsCircular { get; set; }
        public bool IsCrossPackage { get; set; }
        public bool IsExternal { get; set; }
        public bool IsPackageCircular { get; set; }
        public bool IsSharePoint { get; set; }

        public string DependencyTypeName { get; set; }
        public string DependencyTypeDescription { get; set; }

        [XmlIgnore]
        public string TargetDisplayName
        {
            get { return this.TargetElementDisplayName; }
        }

        [XmlIgnore]
        public string ExternalElementDisplayName
        {
            get { return this.TargetElementDisplayName; }
        }

        [XmlIgnore]
        public string ExternalElementType
        {
            get { return this.TargetElementType; }
        }

        [XmlIgnore]
        public string TargetRelativeFilePath
        {
            get { return this.Target; }
        }

        [XmlIgnore]
        public string VisitorDependencyType
        {
            get { return this.DependencyTypeName; }
        }

        /// <summary>
        /// An external target that is not a known SharePoint element is an assembly dependency;
        /// every other target, SharePoint or within the packages, is a SharePoint dependency.
        /// </summary>
        [XmlIgnore]
        public DependencyNotficationKindList Kind
        {
            get
            {
                return this.IsExternal
                    ? DependencyNotficationKindList.AssemblyDependency
                    : DependencyNotficationKindList.SharePointDependency;
            }
        }

        #endregion
    }
}
