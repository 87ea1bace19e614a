namespace OBNOZO.Sdk.Model
{
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/ms466987.aspx", Title="Components Element (Site)")]
    [OBNOZO.Sdk.XPathAttribute("/Project/Components", Namespace="http://schemas.microsoft.com/sharepoint/")]
    public class ComponentsDefinition
    {

        private ExternalSecurityProviderDefinition externalSecurityProviderField;

        private FileDialogPostProcessorDefinition fileDialogPostProcessorField;

        public ComponentsDefinition()
        {
        }

        /// <remarks/>
        public ExternalSecurityProviderDefinition ExternalSecurityProvider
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
        public FileDialogPostProcessorDefinition FileDialogPostProcessor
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
