namespace OBNOZO.Sdk.Model
{
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Xml.Serialization;

    [GeneratedCode("OBNOZO.XsdGenerator", "1.0.0.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIHandlers/CommandUIHandler", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/ff458385.aspx", Title="CommandUIHandler Element")]
    public class CommandUIHandlerType {
        
        private string[] textField;

        private string commandField;

        private string commandActionField;

        private string enabledScriptField;

        [XmlTextAttribute()]
        public string[] Text {
            get {
                return this.textField;
            }
            set {
                this.textField = value;
            }
        }
        
        [XmlAttributeAttribute()]
        public string Command {
            get {
                return this.commandField;
            }
            set {
                this.commandField = value;
            }
        }
        
        [XmlAttributeAttribute()]
        public string CommandAction {
            get {
                return this.commandActionField;
            }
            set {
                this.commandActionField = value;
            }
        }
        
        [XmlAttributeAttribute()]
        public string EnabledScript {
            get {
                return this.enabledScriptField;
            }
            set {
                this.enabledScriptField = value;
            }
        }
    }
}
