namespace OBNOZO.Sdk.Model
{
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Linq;
    using System.Xml;
    using System.Xml.Serialization;
    using Engine;
    using Extensions;
    using Helpers;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPath("/Feature/ActivationDependencies/ActivationDependency", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [Category("FeatureActivationDependencies")]
    [System.ComponentModel.Description("FeatureActivationDependency")]
    [SchemaUrl("http://msdn.microsoft.com/en-us/library/ff512761.aspx")]
    public class FeatureActivationDependencyDefinition : ChildItem<FeatureDefinition>, IElementSummaryProvider
    {
        private const string XPathLocator = "/ns:Feature/ns:ActivationDependencies/ns:ActivationDependency[@FeatureId='{0}']";
        private string featureIdField;
        
        private string minimumVersionField;
        
        private string solutionIdField;
        
        private string solutionTitleField;
        
        private string solutionNameField;
        
        private string solutionUrlField;
        
        private string featureTitleField;
        
        private string featureDescriptionField;

        public FeatureActivationDependencyDefinition() {

        }
        
        /// <remarks/>
        [XmlIgnore]
        public string DependantFeatureName {
            get {
                var dependantFeature = ParentApplication.ChildsOfType<FeatureDefinition>().Where(feature => feature.Id.IsSameFeatureId(FeatureId)).FirstOrDefault(feature=>feature.ParentPackage == ParentPackage);
                return dependantFeature == null ? "feature not in this solution" : dependantFeature.FeatureName;
            }
        }

        /// <remarks/>
        [XmlIgnore]
        public string ManifestFile {
            get {
                return this.Parent.Parent.ManifestFile;
            }
        }

        /// <remarks/>
        [XmlIgnore]
        public string ManifestLocation {
            get {
                return this.Parent.Parent.ManifestLocation;
            }
        }

        /// <remarks/>
        [XmlIgnore]
        public string ReadableElementName {
            get {
                return FeatureId;
            }
        }

        public ElementSummary GetSummary(string affectedProperty, bool withLineInfo = true) {
            var summary = Parent.GetSummary(affectedProperty);

            var lineInfo = withLineInfo
                               ? Location.Find(summary.TempFileName, string.Format(XPathLocator, this.FeatureId), affectedProperty)
                               : new NulloXmlElementInfo();

            summary.LineNumber = lineInfo.LineNumber;
            summary.LinePosition = lineInfo.LinePosition;

            return summary;
        }

        /// <remarks/>
        [XmlAttributeAttribute()]
        public string FeatureId {
            get {
                return this.featureIdField;
            }
            set {
                this.featureIdField = value;
            }
        }
        
        /// <remarks/>
        [XmlAttributeAttribute()]
        public string MinimumVersion {
            get {
                return this.minimumVersionField;
            }
            set {
                this.minimumVersionField = value;
            }
        }
        
        /// <remarks/>
        [XmlAttributeAttribute()]
        public string SolutionId {
            get {
                return this.solutionIdField;
            }
            set {
                this.solutionIdField = value;
            }
        }
        
        /// <remarks/>
        [XmlAttributeAttribute()]
        public string SolutionTitle {
            get {
                return this.solutionTitleField;
            }
            set {
                this.solutionTitleField = value;
            }
        }
        
        /// <remarks/>
        [XmlAttributeAttribute()]
        public string SolutionName {
            get {
                return this.solutionNameField;
            }
            set {
                this.solutionNameField = value;
            }
        }
        
        /// <remarks/>
        [XmlAttributeAttribute()]
        public string SolutionUrl {
            get {
                return this.solutionUrlField;
            }
            set {
                this.solutionUrlField = value;
            }
        }
        
        /// <remarks/>
        [XmlAttributeAttribute()]
        public string FeatureTitle {
            get {
                return this.featureTitleField;
            }
            set {
                this.featureTitleField = value;
            }
        }
        
        /// <remarks/>
        [XmlAttributeAttribute()]
        public string FeatureDescription {
            get {
                return this.featureDescriptionField;
            }
            set {
                this.featureDescriptionField = value;
            }
        }
    }
}
