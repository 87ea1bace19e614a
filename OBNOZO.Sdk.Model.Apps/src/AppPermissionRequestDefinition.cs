namespace OBNOZO.Sdk.Model.Apps {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sharepoint/2012/app/manifest")]
    [SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/jj583325.aspx", Title="AppPermissionRequest element (AppPermissionRequestsDefinition complexType) (SharePoint App Manifes" +
        "t)")]
    [XPath("/App/AppPermissionRequests/AppPermissionRequest", Namespace="http://schemas.microsoft.com/sharepoint/2012/app/manifest")]
    public class AppPermissionRequestDefinition {
        
        /// <remarks/>
        private AppPermissionPropertyDefinition[] propertyField;
        
        /// <remarks/>
        private string scopeField;
        
        /// <remarks/>
        private string rightField;
        
        /// <remarks/>
        [XmlElementAttribute("Property")]
        public AppPermissionPropertyDefinition[] Property {
            get {
                return this.propertyField;
            }
            set {
                this.propertyField = value;
            }
        }
        
        /// <remarks/>
        [XmlAttributeAttribute(DataType="anyURI")]
        public string Scope {
            get {
                return this.scopeField;
            }
            set {
                this.scopeField = value;
            }
        }
        
        /// <remarks/>
        [XmlAttributeAttribute()]
        public string Right {
            get {
                return this.rightField;
            }
            set {
                this.rightField = value;
            }
        }
    }
}
