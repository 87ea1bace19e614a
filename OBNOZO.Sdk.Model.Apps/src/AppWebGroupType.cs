namespace OBNOZO.Sdk.Model.Apps {
    using System.Xml.Serialization;
    
    
    /// <summary>
    /// Group Element (DeploymentUserGroupMap)
    ///http://msdn.microsoft.com/en-us/library/bb447547.aspx
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sharepoint/AppWeb")]
    [OBNOZO.Sdk.XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Grou" +
        "p", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Cont" +
        "extualGroup/Tab/Groups/Group", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Tabs" +
        "/Tab/Groups/Group", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Tab/" +
        "Groups/Group", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Ribb" +
        "on/Tabs/Tab/Groups/Group", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Ribb" +
        "on/ContextualTabs/ContextualGroup/Tab/Groups/Group", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Grou" +
        "ps/Group", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Cont" +
        "extualTabs/ContextualGroup/Tab/Groups/Group", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/bb447547.aspx", Title="Group Element (DeploymentUserGroupMap)")]
    public class AppWebGroupType {
        
        private AppWebControlsType controlsField;
        
        private string commandField;
        
        private string descriptionField;
        
        private string idField;
        
        private string image32by32PopupField;
        
        private string image32by32PopupClassField;
        
        private string image32by32PopupLeftField;
        
        private string image32by32PopupTopField;
        
        private string popupWidthField;
        
        private string sequenceField;
        
        private string templateField;
        
        private string titleField;
        
        public AppWebControlsType Controls {
            get {
                return this.controlsField;
            }
            set {
                this.controlsField = value;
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
        public string Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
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
        public string Image32by32Popup {
            get {
                return this.image32by32PopupField;
            }
            set {
                this.image32by32PopupField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Image32by32PopupClass {
            get {
                return this.image32by32PopupClassField;
            }
            set {
                this.image32by32PopupClassField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="nonPositiveInteger")]
        public string Image32by32PopupLeft {
            get {
                return this.image32by32PopupLeftField;
            }
            set {
                this.image32by32PopupLeftField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="nonPositiveInteger")]
        public string Image32by32PopupTop {
            get {
                return this.image32by32PopupTopField;
            }
            set {
                this.image32by32PopupTopField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string PopupWidth {
            get {
                return this.popupWidthField;
            }
            set {
                this.popupWidthField = value;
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
        public string Template {
            get {
                return this.templateField;
            }
            set {
                this.templateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Title {
            get {
                return this.titleField;
            }
            set {
                this.titleField = value;
            }
        }
    }
}
