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
        "Definition/ContextualGroup/Tab/Groups/Group/Controls", Namespace = "http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUI" +
        "Definition/ContextualTabs/ContextualGroup/Tab/Groups/Group/Controls", Namespace = "http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUI" +
        "Definition/Controls", Namespace = "http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUI" +
        "Definition/Group/Controls", Namespace = "http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUI" +
        "Definition/Groups/Group/Controls", Namespace = "http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUI" +
        "Definition/QAT/Controls", Namespace = "http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUI" +
        "Definition/Ribbon/ContextualTabs/ContextualGroup/Tab/Groups/Group/Controls", Namespace = "http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUI" +
        "Definition/Ribbon/Tabs/Tab/Groups/Group/Controls", Namespace = "http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUI" +
        "Definition/Tab/Groups/Group/Controls", Namespace = "http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUI" +
        "Definition/Tabs/Tab/Groups/Group/Controls", Namespace = "http://schemas.microsoft.com/sharepoint/")]
    public class ControlsType
    {

        private object[] itemsField;

        private string idField;

        private string toolTipImage32by32Field;

        private string toolTipImage32by32ClassField;

        private string toolTipImage32by32LeftField;

        private string toolTipImage32by32TopField;

        private string toolTipTitleField;

        private string toolTipDescriptionField;

        private string toolTipHelpKeyWordField;

        private string toolTipShortcutKeyField;

        private string toolTipSelectedItemTitleField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Button", typeof(ButtonType))]
        [System.Xml.Serialization.XmlElementAttribute("CheckBox", typeof(CheckBoxType))]
        [System.Xml.Serialization.XmlElementAttribute("ComboBox", typeof(ComboBoxType))]
        [System.Xml.Serialization.XmlElementAttribute("DropDown", typeof(DropDownType))]
        [System.Xml.Serialization.XmlElementAttribute("FlyoutAnchor", typeof(FlyoutAnchorType))]
        [System.Xml.Serialization.XmlElementAttribute("GalleryButton", typeof(GalleryButtonType))]
        [System.Xml.Serialization.XmlElementAttribute("Label", typeof(LabelType))]
        [System.Xml.Serialization.XmlElementAttribute("MRUSplitButton", typeof(MRUSplitButtonType))]
        [System.Xml.Serialization.XmlElementAttribute("Spinner", typeof(SpinnerType))]
        [System.Xml.Serialization.XmlElementAttribute("SplitButton", typeof(SplitButtonType))]
        [System.Xml.Serialization.XmlElementAttribute("TextBox", typeof(TextBoxType))]
        [System.Xml.Serialization.XmlElementAttribute("ToggleButton", typeof(ToggleButtonType))]
        public object[] Items
        {
            get
            {
                return this.itemsField;
            }
            set
            {
                this.itemsField = value;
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
        public string ToolTipImage32by32
        {
            get
            {
                return this.toolTipImage32by32Field;
            }
            set
            {
                this.toolTipImage32by32Field = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ToolTipImage32by32Class
        {
            get
            {
                return this.toolTipImage32by32ClassField;
            }
            set
            {
                this.toolTipImage32by32ClassField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(DataType = "nonPositiveInteger")]
        public string ToolTipImage32by32Left
        {
            get
            {
                return this.toolTipImage32by32LeftField;
            }
            set
            {
                this.toolTipImage32by32LeftField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(DataType = "nonPositiveInteger")]
        public string ToolTipImage32by32Top
        {
            get
            {
                return this.toolTipImage32by32TopField;
            }
            set
            {
                this.toolTipImage32by32TopField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ToolTipTitle
        {
            get
            {
                return this.toolTipTitleField;
            }
            set
            {
                this.toolTipTitleField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ToolTipDescription
        {
            get
            {
                return this.toolTipDescriptionField;
            }
            set
            {
                this.toolTipDescriptionField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ToolTipHelpKeyWord
        {
            get
            {
                return this.toolTipHelpKeyWordField;
            }
            set
            {
                this.toolTipHelpKeyWordField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ToolTipShortcutKey
        {
            get
            {
                return this.toolTipShortcutKeyField;
            }
            set
            {
                this.toolTipShortcutKeyField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ToolTipSelectedItemTitle
        {
            get
            {
                return this.toolTipSelectedItemTitleField;
            }
            set
            {
                this.toolTipSelectedItemTitleField = value;
            }
        }
    }
}
