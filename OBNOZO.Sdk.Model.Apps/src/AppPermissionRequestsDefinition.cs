namespace OBNOZO.Sdk.Model.Apps {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sharepoint/2012/app/manifest")]
    [SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/jj583328.aspx", Title="AppPermissionRequests element (AppDefinition complexType) (SharePoint App Manifest" +
        ")")]
    [XPath("/App/AppPermissionRequests", Namespace="http://schemas.microsoft.com/sharepoint/2012/app/manifest")]
    public class AppPermissionRequestsDefinition {
        
        /// <remarks/>
        private AppPermissionRequestDefinition[] appPermissionRequestField;
        
        /// <remarks/>
        private bool allowAppOnlyPolicyField;
        
        /// <remarks/>
        private bool allowAppOnlyPolicyFieldSpecified;
        
        /// <remarks/>
        [XmlElementAttribute("AppPermissionRequest")]
        public AppPermissionRequestDefinition[] AppPermissionRequest {
            get {
                return this.appPermissionRequestField;
            }
            set {
                this.appPermissionRequestField = value;
            }
        }
        
        /// <remarks/>
        [XmlAttributeAttribute()]
        public bool AllowAppOnlyPolicy {
            get {
                return this.allowAppOnlyPolicyField;
            }
            set {
                this.allowAppOnlyPolicyField = value;
            }
        }
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool AllowAppOnlyPolicySpecified {
            get {
                return this.allowAppOnlyPolicyFieldSpecified;
            }
            set {
                this.allowAppOnlyPolicyFieldSpecified = value;
            }
        }
    }
}
