namespace OBNOZO.Sdk.Model.Apps
{
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sharepoint/AppWeb")]
    [OBNOZO.Sdk.XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/CheckBox", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/ContextualTabs/Co" +
        "ntextualGroup/Tab/Groups/Group/Controls/CheckBox", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/ContextualGroup" +
        "/Tab/Groups/Group/Controls/CheckBox", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Groups/Group/Co" +
        "ntrols/CheckBox", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Controls/CheckB" +
        "ox", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Tab/Groups/Grou" +
        "p/Controls/CheckBox", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Tabs/Tab/Groups" +
        "/Group/Controls/CheckBox", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/QAT/Controls/Ch" +
        "eckBox", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Ribbon/Contextu" +
        "alTabs/ContextualGroup/Tab/Groups/Group/Controls/CheckBox", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Ribbon/Tabs/Tab" +
        "/Groups/Group/Controls/CheckBox", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Group/Controls/C" +
        "heckBox", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/ff458368.aspx", Title="CheckBox Element")]
    public class AppWebCheckBoxType {
        
        private string altField;
        
        private string commandField;
        
        private string idField;
        
        private string labelTextField;
        
        private string queryCommandField;
        
        private string templateAliasField;
        
        private string menuItemIdField;
        
        private string sequenceField;
        
        private string toolTipImage32by32Field;
        
        private string toolTipImage32by32ClassField;
        
        private string toolTipImage32by32LeftField;
        
        private string toolTipImage32by32TopField;
        
        private string toolTipTitleField;
        
        private string toolTipDescriptionField;
        
        private string toolTipHelpKeyWordField;
        
        private string toolTipShortcutKeyField;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Alt {
            get {
                return this.altField;
            }
            set {
                this.altField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Command {
            get {
                return this.commandField;
            }
            set {
                this.commandField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string LabelText {
            get {
                return this.labelTextField;
            }
            set {
                this.labelTextField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string QueryCommand {
            get {
                return this.queryCommandField;
            }
            set {
                this.queryCommandField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string TemplateAlias {
            get {
                return this.templateAliasField;
            }
            set {
                this.templateAliasField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string MenuItemId {
            get {
                return this.menuItemIdField;
            }
            set {
                this.menuItemIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="integer")]
        public string Sequence {
            get {
                return this.sequenceField;
            }
            set {
                this.sequenceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ToolTipImage32by32 {
            get {
                return this.toolTipImage32by32Field;
            }
            set {
                this.toolTipImage32by32Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ToolTipImage32by32Class {
            get {
                return this.toolTipImage32by32ClassField;
            }
            set {
                this.toolTipImage32by32ClassField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="nonPositiveInteger")]
        public string ToolTipImage32by32Left {
            get {
                return this.toolTipImage32by32LeftField;
            }
            set {
                this.toolTipImage32by32LeftField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="nonPositiveInteger")]
        public string ToolTipImage32by32Top {
            get {
                return this.toolTipImage32by32TopField;
            }
            set {
                this.toolTipImage32by32TopField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ToolTipTitle {
            get {
                return this.toolTipTitleField;
            }
            set {
                this.toolTipTitleField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ToolTipDescription {
            get {
                return this.toolTipDescriptionField;
            }
            set {
                this.toolTipDescriptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ToolTipHelpKeyWord {
            get {
                return this.toolTipHelpKeyWordField;
            }
            set {
                this.toolTipHelpKeyWordField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ToolTipShortcutKey {
            get {
                return this.toolTipShortcutKeyField;
            }
            set {
                this.toolTipShortcutKeyField = value;
            }
        }
    }
}
