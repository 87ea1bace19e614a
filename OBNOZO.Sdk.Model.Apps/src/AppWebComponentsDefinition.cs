namespace OBNOZO.Sdk.Model.Apps
{
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sharepoint/AppWeb")]
    [OBNOZO.Sdk.SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/ms466987.aspx", Title="Components Element (Site)")]
    [OBNOZO.Sdk.XPathAttribute("/Project/Components", Namespace="http://schemas.microsoft.com/sharepoint/")]
    public class AppWebComponentsDefinition
    {
        
        private AppWebExternalSecurityProviderDefinition externalSecurityProviderField;
        
        private AppWebFileDialogPostProcessorDefinition fileDialogPostProcessorField;
        
        public AppWebComponentsDefinition()
        {
        }
        
        /// <remarks/>
        public AppWebExternalSecurityProviderDefinition ExternalSecurityProvider
        {
            get
            {
                return this.externalSecurityProviderField;
            }
            set
            {
                this.externalSecurityProviderField = value;
            }
        }
        
        /// <remarks/>
        public AppWebFileDialogPostProcessorDefinition FileDialogPostProcessor
        {
            get
            {
                return this.fileDialogPostProcessorField;
            }
            set
            {
                this.fileDialogPostProcessorField = value;
            }
        }
    }
}
