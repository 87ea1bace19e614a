/*
 * Shared description of an analysis visitor: category, check ID, analyzer details, names,
 * severity, help, links, message, target type and the number of notifications it produced.
 * Subclasses pass a fixed VisitorType to the constructor. That property has a private setter and
 * is marked XmlIgnore, so its value comes from the subclass and never from the manifest. A result
 * lists only visitors that ran, so IsEnabled starts true.
 */
using System.Xml.Serialization;

namespace OBNOZO.Engine.PortableSerializer
{
    public abstract class SerializedVisitor
    {        
        /// <summary>
        /// Because this is the only constructor, each subclass needs its own parameterless
        /// constructor for XmlSerializer to create it, as SerializedRuleVisitor has.
        /// </summary>
        public SerializedVisitor(string visitorType)
        {
            this.VisitorType = visitorType;
            this.IsEnabled = true;
        }

        #region Properties

        public int NumberOfNotifications { get; set; }
        public string Category { get; set; }
        public string CategoryDescription { get; set; }
        public string CheckId { get; set; }
        public string AnalyzerFullName { get; set; }        
        public string AnalyzerName { get; set; }
        public string AnalyzerDescription { get; set; }
        public string AnalyzerUrl { get; set; }
        public string AnalyzerAuthor { get; set; }

        public string Name { get; set; }
        public string FullName { get; set; }
        public string Description { get; set; }

        public string DefaultSeverity { get; set; }
        public string SeverityDescription { get; set; }
        public string DisplayName { get; set; }
        public string Help { get; set; }
        public string SchemaUrl { get; set; }
        public SerializedExternalLink[] ExternalLinks { get; set; }
        public string Remarks { get; set; }

        public string Message { get; set; }

        public string VisitorTargetType { get; set; }

        public bool IsEnabled { get; set; }

        [XmlIgnore]
        public string VisitorType { get; private set; }

        #endregion
    }
}
