namespace OBNOZO.Sdk.Model.Apps {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sharepoint/2012/app/manifest")]
    [SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/jj583345.aspx", Title="AppPrincipal element (AppDefinition complexType) (SharePoint App Manifest)")]
    [XPath("/App/AppPrincipal", Namespace="http://schemas.microsoft.com/sharepoint/2012/app/manifest")]
    public class AppPrincipalDefinition {
        
        /// <remarks/>
        private object itemField;
        
        /// <remarks/>
        [XmlElementAttribute("Internal", typeof(AppPrincipalDefinitionInternal))]
        [XmlElementAttribute("RemoteWebApplication", typeof(AppPrincipalDefinitionRemoteWebApplication))]
        [XmlElementAttribute("AutoDeployedWebApplication", typeof(AppPrincipalDefinitionAutoDeployedWebApplication))]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
    }
}
