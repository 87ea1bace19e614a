using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
using OBNOZO.Sdk.Dependencies;
using OBNOZO.Sdk;
namespace OBNOZO.Sdk.Model.Apps
{
    #pragma warning disable 1591
    
    
    [Serializable()]
    [XPath("/Feature/ActivationDependencies/ActivationDependency", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [SchemaUrl("http://msdn.microsoft.com/en-us/library/jj997196.aspx", Title="ActivationDependency element (FeatureActivationDependencyDefinitions complexType) (AppHostWebFeat" +
        "ures)")]
    [DebuggerStepThrough()]
    [GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [XmlType(Namespace="http://schemas.microsoft.com/sharepoint/HostWeb")]
    public class HostWebFeatureActivationDependencyDefinition {
        
        private string featureIdField;
        
        private string minimumVersionField;
        
        private string solutionIdField;
        
        private string solutionTitleField;
        
        private string solutionNameField;
        
        private string solutionUrlField;
        
        private string featureTitleField;
        
        private string featureDescriptionField;
        
        /// <summary>
        /// A globally unique identifier (GUID) that represents the Feature activation dependency 
        /// that is declared in this element. 
        /// Type: xsd:string
        /// </summary>
        [XmlAttribute()]
        public string FeatureId {
            get {
                return this.featureIdField;
            }
            set {
                this.featureIdField = value;
            }
        }
        
        /// <summary>
        /// Optional. The minimum version number of the feature or of the solution that contains the feature. 
        /// Type: xsd:string
        /// </summary>
        /// <remarks>
        /// https://msdn.microsoft.com/en-us/library/gg513511(v=office.12).aspx
        /// </remarks>
        [XmlAttribute()]
        public string MinimumVersion {
            get {
                return this.minimumVersionField;
            }
            set {
                this.minimumVersionField = value;
            }
        }
        
        [XmlAttribute()]
        public string SolutionId {
            get {
                return this.solutionIdField;
            }
            set {
                this.solutionIdField = value;
            }
        }
        
        [XmlAttribute()]
        public string SolutionTitle {
            get {
                return this.solutionTitleField;
            }
            set {
                this.solutionTitleField = value;
            }
        }
        
        [XmlAttribute()]
        public string SolutionName {
            get {
                return this.solutionNameField;
            }
            set {
                this.solutionNameField = value;
            }
        }
        
        [XmlAttribute()]
        public string SolutionUrl {
            get {
                return this.solutionUrlField;
            }
            set {
                this.solutionUrlField = value;
            }
        }
        
        [XmlAttribute()]
        public string FeatureTitle {
            get {
                return this.featureTitleField;
            }
            set {
                this.featureTitleField = value;
            }
        }
        
        [XmlAttribute()]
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
#pragma warning restore 1591
