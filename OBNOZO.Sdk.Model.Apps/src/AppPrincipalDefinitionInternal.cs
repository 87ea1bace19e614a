namespace OBNOZO.Sdk.Model.Apps {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://schemas.microsoft.com/sharepoint/2012/app/manifest")]
    [SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/jj583366.aspx", Title="Internal element (AppPrincipalDefinition complexType) (SharePoint App Manifest" +
        ")")]
    [XPath("/App/AppPrincipal/Internal", Namespace="http://schemas.microsoft.com/sharepoint/2012/app/manifest")]
    public class AppPrincipalDefinitionInternal {
        
        /// <remarks/>
        private string allowedRemoteHostUrlField;
        
        /// <remarks/>
        private string redirectUrlField;
        
        /// <remarks/>
        [XmlAttributeAttribute(DataType="anyURI")]
        public string AllowedRemoteHostUrl {
            get {
                return this.allowedRemoteHostUrlField;
            }
            set {
                this.allowedRemoteHostUrlField = value;
            }
        }
        
        /// <remarks/>
        [XmlAttributeAttribute(DataType="anyURI")]
        public string RedirectUrl {
            get {
                return this.redirectUrlField;
            }
            set {
                this.redirectUrlField = value;
            }
        }
    }
}
