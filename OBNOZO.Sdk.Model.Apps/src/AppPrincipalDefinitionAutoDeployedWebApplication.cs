namespace OBNOZO.Sdk.Model.Apps {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://schemas.microsoft.com/sharepoint/2012/app/manifest")]
    [SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/jj583370.aspx", Title="AutoDeployedWebApplication element (AppPrincipalDefinition complexType) (SharePoi" +
        "nt App Manifest)")]
    [XPath("/App/AppPrincipal/AutoDeployedWebApplication", Namespace="http://schemas.microsoft.com/sharepoint/2012/app/manifest")]
    public class AppPrincipalDefinitionAutoDeployedWebApplication {
        
        /// <remarks/>
        private AppAutoDeployedWebApplicationDebugInfoDefinition debugInfoField;
        
        /// <remarks/>
        public AppAutoDeployedWebApplicationDebugInfoDefinition DebugInfo {
            get {
                return this.debugInfoField;
            }
            set {
                this.debugInfoField = value;
            }
        }
    }
}
