namespace OBNOZO.Sdk.Model.Apps {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sharepoint/2012/app/manifest")]
    [SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/jj997136.aspx", Title="Property element (FeaturePropertyDefinitions complexType) (AppHostWebFeatures)")]
    [XPath("/App/AppPermissionRequests/AppPermissionRequest/Property", Namespace="http://schemas.microsoft.com/sharepoint/2012/app/manifest")]
    public class AppPermissionPropertyDefinition {
        
        /// <remarks/>
        private string nameField;
        
        /// <remarks/>
        private string valueField;
        
        /// <remarks/>
        [XmlAttributeAttribute()]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        /// <remarks/>
        [XmlAttributeAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
}
