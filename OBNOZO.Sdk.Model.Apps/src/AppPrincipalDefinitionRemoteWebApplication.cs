namespace OBNOZO.Sdk.Model.Apps {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://schemas.microsoft.com/sharepoint/2012/app/manifest")]
    [SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/jj583329.aspx", Title="RemoteWebApplication element (AppPrincipalDefinition complexType) (SharePoint App" +
        " Manifest)")]
    [XPath("/App/AppPrincipal/RemoteWebApplication", Namespace="http://schemas.microsoft.com/sharepoint/2012/app/manifest")]
    public class AppPrincipalDefinitionRemoteWebApplication {
        
        /// <remarks/>
        private string clientIdField;
        
        /// <remarks/>
        [XmlAttributeAttribute()]
        public string ClientId {
            get {
                return this.clientIdField;
            }
            set {
                this.clientIdField = value;
            }
        }
    }
}
