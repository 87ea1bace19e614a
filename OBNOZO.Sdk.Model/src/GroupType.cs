namespace OBNOZO.Sdk.Model
{
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace = "http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUI" +
        "Definition/ContextualGroup/Tab/Groups/Group", Namespace = "http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUI" +
        "Definition/ContextualTabs/ContextualGroup/Tab/Groups/Group", Namespace = "http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUI" +
        "Definition/Group", Namespace = "http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUI" +
        "Definition/Groups/Group", Namespace = "http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUI" +
        "Definition/Ribbon/ContextualTabs/ContextualGroup/Tab/Groups/Group", Namespace = "http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUI" +
        "Definition/Ribbon/Tabs/Tab/Groups/Group", Namespace = "http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUI" +
        "Definition/Tab/Groups/Group", Namespace = "http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUI" +
        "Definition/Tabs/Tab/Groups/Group", Namespace = "http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/bb447547.aspx", Title = "Group Element (DeploymentUserGroupMap)")]
    public class GroupType
    {

        private ControlsType controlsField;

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

        /// <remarks/>
        public ControlsType Controls
        {
            get
            {
                return this.controlsField;
            }
            set
            {
                this.controlsField = value;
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
        public string Description
        {
            get
            {
                return this.descriptionField;
            }
            set
            {
                this.descriptionField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Id
        {
            get
            {
                return this.idField;
            }
            set
            {
                this.idField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Image32by32Popup
        {
            get
            {
                return this.image32by32PopupField;
            }
            set
            {
                this.image32by32PopupField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Image32by32PopupClass
        {
            get
            {
                return this.image32by32PopupClassField;
            }
            set
            {
                this.image32by32PopupClassField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(DataType = "nonPositiveInteger")]
        public string Image32by32PopupLeft
        {
            get
            {
                return this.image32by32PopupLeftField;
            }
            set
            {
                this.image32by32PopupLeftField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(DataType = "nonPositiveInteger")]
        public string Image32by32PopupTop
        {
            get
            {
                return this.image32by32PopupTopField;
            }
            set
            {
                this.image32by32PopupTopField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string PopupWidth
        {
            get
            {
                return this.popupWidthField;
            }
            set
            {
                this.popupWidthField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(DataType = "integer")]
        public string Sequence
        {
            get
            {
                return this.sequenceField;
            }
            set
            {
                this.sequenceField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Template
        {
            get
            {
                return this.templateField;
            }
            set
            {
                this.templateField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Title
        {
            get
            {
                return this.titleField;
            }
            set
            {
                this.titleField = value;
            }
        }
    }
}
