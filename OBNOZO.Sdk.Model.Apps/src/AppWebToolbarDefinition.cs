namespace OBNOZO.Sdk.Model.Apps {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sharepoint/AppWeb")]
    [global::OBNOZO.Sdk.SchemaUrl("http://msdn.microsoft.com/en-us/library/bb266293.aspx", Title="Toolbar Element (DeploymentManifest - SPWebPart)")]
    [global::OBNOZO.Sdk.XPath("/List/MetaData/Toolbar", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [global::OBNOZO.Sdk.XPath("/Project/BaseTypes/BaseType/MetaData/Views/View/Toolbar", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [global::OBNOZO.Sdk.XPath("/List/MetaData/Views/View/Toolbar", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [global::OBNOZO.Sdk.XPath("/Project/BaseTypes/BaseType/MetaData/Toolbar", Namespace="http://schemas.microsoft.com/sharepoint/")]
    public class AppWebToolbarDefinition : AppWebCamlViewRoot {
        
        private AppWebToolbarPosition positionField;
        
        private bool positionFieldSpecified;
        
        private AppWebToolbarType typeField;
        
        private bool typeFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public AppWebToolbarPosition Position {
            get {
                return this.positionField;
            }
            set {
                this.positionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PositionSpecified {
            get {
                return this.positionFieldSpecified;
            }
            set {
                this.positionFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public AppWebToolbarType Type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TypeSpecified {
            get {
                return this.typeFieldSpecified;
            }
            set {
                this.typeFieldSpecified = value;
            }
        }
    }
}
