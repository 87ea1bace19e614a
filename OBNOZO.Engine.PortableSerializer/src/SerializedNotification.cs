/*
 * Shared fields of one finding in a result: the visitor's names, the message and severity, the
 * configuration comments, where the finding lies (package, file, line and position), an optional
 * source code snippet stored as UTF-8 bytes, and named properties. Subclasses add the fields of
 * their kind of notification. CheckId is the check of the visitor that reported it, and
 * VisitorId names that visitor by its full name, as the visitors of a result are found by.
 * ParentAnalysisPackage is set after loading by the package's UpdateReferences and is never
 * serialized.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace OBNOZO.Engine.PortableSerializer
{
    public abstract class SerializedNotification
    {
        #region Properties

        public string CheckId { get; set; }
        public string Name { get; set; }
        public string FullName { get; set; }

        [XmlIgnore]
        public string VisitorId
        {
            get { return this.FullName; }
        }

        public string Message { get; set; }
        public SerializedNotificationSeverity Severity { get; set; }
        public string SeverityDescription { get; set; }

        public string ConfigurationCommentAnalyzer { get; set; }
        public string ConfigurationCommentVisitor { get; set; }
        public string ConfigurationCommentVisitorGroup { get; set; }

        public string WSPRelativeLocation { get; set; }
        public string WSPRelativeSourceCodeLocation { get; set; }
        public int LineNumber { get; set; }
        public int LinePosition { get; set; }
        public string HTMLSafeDescription { get; set; }
        public string HTMLSafeMessage { get; set; }
        public string HiveLocation { get; set; }
        public string FileLocation { get; set; }
        public string ElementName { get; set; }

        public string PackageFolder { get; set; }
        public string PackageType { get; set; }
        public string PackageName { get; set; }
        public string PackageDisplayName { get; set; }

        public string SuppressedMessage { get; set; }
        public string DependencyID { get; set; }

        public byte[] SourceCode { get; set; }
        public string SourceCodeFormat { get; set; }
        public int SourceCodeLineNumber { get; set; }
        public int SourceCodeLineNumberStart { get; set; }

        public List<SerializedProperty> Properties { get; set; }

        [XmlIgnore]
        public OBNOZOAnalysisPackage ParentAnalysisPackage { get; set; }

        #endregion
    }
}
