namespace OBNOZO.Sdk.Model.Apps
{
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sharepoint/AppWeb")]
    [OBNOZO.Sdk.SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/jj997113.aspx", Title="CommandUIExtension element (CustomActionDefinition complexType) (AppHostWebFeatures)")]
    [OBNOZO.Sdk.XPathAttribute("/Elements/CustomAction/CommandUIExtension", Namespace="http://schemas.microsoft.com/sharepoint/")]
    public class AppWebCommandUIExtensionType
    {
        
        private AppWebCommandUIDefinitionType[] commandUIDefinitionsField;
        
        private AppWebCommandUIHandlerType[] commandUIHandlersField;
        
        public AppWebCommandUIExtensionType()
        {
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("CommandUIDefinition", IsNullable=false)]
        public AppWebCommandUIDefinitionType[] CommandUIDefinitions
        {
            get
            {
                return this.commandUIDefinitionsField;
            }
            set
            {
                this.commandUIDefinitionsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("CommandUIHandler", IsNullable=false)]
        public AppWebCommandUIHandlerType[] CommandUIHandlers
        {
            get
            {
                return this.commandUIHandlersField;
            }
            set
            {
                this.commandUIHandlersField = value;
            }
        }
    }
}
