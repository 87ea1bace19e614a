namespace OBNOZO.Sdk.Model.Apps
{
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sharepoint/AppWeb")]
    [OBNOZO.Sdk.SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/jj997180.aspx", Title="CommandUIHandler element (CommandUIHandlersType complexType) (AppHostWebFeatures)")]
    [OBNOZO.Sdk.XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIHandlers/CommandUIHandler", Namespace="http://schemas.microsoft.com/sharepoint/")]
    public class AppWebCommandUIHandlerType
    {
        
        private string[] textField;
        
        private string commandField;
        
        private string commandActionField;
        
        private string enabledScriptField;
        
        public AppWebCommandUIHandlerType()
        {
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute()]
        public string[] Text
        {
            get
            {
                return this.textField;
            }
            set
            {
                this.textField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Command
        {
            get
            {
                return this.commandField;
            }
            set
            {
                this.commandField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CommandAction
        {
            get
            {
                return this.commandActionField;
            }
            set
            {
                this.commandActionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string EnabledScript
        {
            get
            {
                return this.enabledScriptField;
            }
            set
            {
                this.enabledScriptField = value;
            }
        }
    }
}
