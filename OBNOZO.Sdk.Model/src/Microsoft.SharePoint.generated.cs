namespace OBNOZO.Sdk.Model {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sharepoint/")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [OBNOZO.Sdk.XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition" +
        "", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/ff458373.aspx", Title="CommandUIDefinition Element")]
    public class CommandUIDefinitionType {
        
        private object itemField;

        private string[] textField;

        private string locationField;

        [System.Xml.Serialization.XmlElementAttribute("Button", typeof(ButtonType))]
        [System.Xml.Serialization.XmlElementAttribute("CheckBox", typeof(CheckBoxType))]
        [System.Xml.Serialization.XmlElementAttribute("ColorPicker", typeof(ColorPickerType))]
        [System.Xml.Serialization.XmlElementAttribute("ComboBox", typeof(ComboBoxType))]
        [System.Xml.Serialization.XmlElementAttribute("ContextualGroup", typeof(ContextualGroupType))]
        [System.Xml.Serialization.XmlElementAttribute("ContextualTabs", typeof(ContextualTabsType))]
        [System.Xml.Serialization.XmlElementAttribute("Controls", typeof(ControlsType))]
        [System.Xml.Serialization.XmlElementAttribute("DropDown", typeof(DropDownType))]
        [System.Xml.Serialization.XmlElementAttribute("FlyoutAnchor", typeof(FlyoutAnchorType))]
        [System.Xml.Serialization.XmlElementAttribute("Gallery", typeof(GalleryType))]
        [System.Xml.Serialization.XmlElementAttribute("GalleryButton", typeof(GalleryButtonType))]
        [System.Xml.Serialization.XmlElementAttribute("Group", typeof(GroupType))]
        [System.Xml.Serialization.XmlElementAttribute("GroupTemplate", typeof(GroupTemplateType))]
        [System.Xml.Serialization.XmlElementAttribute("Groups", typeof(GroupsType))]
        [System.Xml.Serialization.XmlElementAttribute("InsertTable", typeof(InsertTableType))]
        [System.Xml.Serialization.XmlElementAttribute("Label", typeof(LabelType))]
        [System.Xml.Serialization.XmlElementAttribute("MRUSplitButton", typeof(MRUSplitButtonType))]
        [System.Xml.Serialization.XmlElementAttribute("MaxSize", typeof(MaxSizeType))]
        [System.Xml.Serialization.XmlElementAttribute("Menu", typeof(MenuType))]
        [System.Xml.Serialization.XmlElementAttribute("MenuSection", typeof(MenuSectionType))]
        [System.Xml.Serialization.XmlElementAttribute("QAT", typeof(QATType))]
        [System.Xml.Serialization.XmlElementAttribute("Ribbon", typeof(RibbonType))]
        [System.Xml.Serialization.XmlElementAttribute("Scale", typeof(ScaleType))]
        [System.Xml.Serialization.XmlElementAttribute("Scaling", typeof(ScalingType))]
        [System.Xml.Serialization.XmlElementAttribute("Spinner", typeof(SpinnerType))]
        [System.Xml.Serialization.XmlElementAttribute("SplitButton", typeof(SplitButtonType))]
        [System.Xml.Serialization.XmlElementAttribute("Tab", typeof(TabType))]
        [System.Xml.Serialization.XmlElementAttribute("Tabs", typeof(TabsType))]
        [System.Xml.Serialization.XmlElementAttribute("TextBox", typeof(TextBoxType))]
        [System.Xml.Serialization.XmlElementAttribute("ToggleButton", typeof(ToggleButtonType))]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
        
        [System.Xml.Serialization.XmlTextAttribute()]
        public string[] Text {
            get {
                return this.textField;
            }
            set {
                this.textField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Location {
            get {
                return this.locationField;
            }
            set {
                this.locationField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sharepoint/")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [OBNOZO.Sdk.XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinitio" +
        "n/CheckBox", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinitio" +
        "n/ContextualTabs/ContextualGroup/Tab/Groups/Group/Controls/CheckBox", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinitio" +
        "n/ContextualGroup/Tab/Groups/Group/Controls/CheckBox", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinitio" +
        "n/Groups/Group/Controls/CheckBox", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinitio" +
        "n/Controls/CheckBox", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinitio" +
        "n/Group/Controls/CheckBox", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinitio" +
        "n/Tabs/Tab/Groups/Group/Controls/CheckBox", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinitio" +
        "n/Tab/Groups/Group/Controls/CheckBox", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinitio" +
        "n/QAT/Controls/CheckBox", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinitio" +
        "n/Ribbon/ContextualTabs/ContextualGroup/Tab/Groups/Group/Controls/CheckBox", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinitio" +
        "n/Ribbon/Tabs/Tab/Groups/Group/Controls/CheckBox", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/ff458368.aspx", Title="CheckBox Element")]
    public class CheckBoxType {
        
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sharepoint/")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [OBNOZO.Sdk.XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinitio" +
        "n/ComboBox/Menu/MenuSection/Controls/ColorPicker", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinitio" +
        "n/ContextualTabs/ContextualGroup/Tab/Groups/Group/Controls/ComboBox/Menu/MenuS" +
        "ection/Controls/ColorPicker", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinitio" +
        "n/ContextualTabs/ContextualGroup/Tab/Groups/Group/Controls/DropDown/Menu/MenuS" +
        "ection/Controls/ColorPicker", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinitio" +
        "n/ContextualTabs/ContextualGroup/Tab/Groups/Group/Controls/FlyoutAnchor/Menu/M" +
        "enuSection/Controls/ColorPicker", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinitio" +
        "n/ContextualTabs/ContextualGroup/Tab/Groups/Group/Controls/MRUSplitButton/Menu" +
        "/MenuSection/Controls/ColorPicker", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinitio" +
        "n/ContextualTabs/ContextualGroup/Tab/Groups/Group/Controls/SplitButton/Menu/Me" +
        "nuSection/Controls/ColorPicker", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinitio" +
        "n/ContextualGroup/Tab/Groups/Group/Controls/ComboBox/Menu/MenuSection/Controls" +
        "/ColorPicker", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinitio" +
        "n/ContextualGroup/Tab/Groups/Group/Controls/DropDown/Menu/MenuSection/Controls" +
        "/ColorPicker", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinitio" +
        "n/ContextualGroup/Tab/Groups/Group/Controls/FlyoutAnchor/Menu/MenuSection/Cont" +
        "rols/ColorPicker", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinitio" +
        "n/ContextualGroup/Tab/Groups/Group/Controls/MRUSplitButton/Menu/MenuSection/Co" +
        "ntrols/ColorPicker", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinitio" +
        "n/ContextualGroup/Tab/Groups/Group/Controls/SplitButton/Menu/MenuSection/Contro" +
        "ls/ColorPicker", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinitio" +
        "n/ColorPicker", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinitio" +
        "n/Controls/ComboBox/Menu/MenuSection/Controls/ColorPicker", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinitio" +
        "n/Controls/DropDown/Menu/MenuSection/Controls/ColorPicker", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinitio" +
        "n/Controls/FlyoutAnchor/Menu/MenuSection/Controls/ColorPicker", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinitio" +
        "n/Controls/MRUSplitButton/Menu/MenuSection/Controls/ColorPicker", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinitio" +
        "n/Controls/SplitButton/Menu/MenuSection/Controls/ColorPicker", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinitio" +
        "n/DropDown/Menu/MenuSection/Controls/ColorPicker", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinitio" +
        "n/FlyoutAnchor/Menu/MenuSection/Controls/ColorPicker", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinitio" +
        "n/Group/Controls/ComboBox/Menu/MenuSection/Controls/ColorPicker", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinitio" +
        "n/Group/Controls/DropDown/Menu/MenuSection/Controls/ColorPicker", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinitio" +
        "n/Group/Controls/FlyoutAnchor/Menu/MenuSection/Controls/ColorPicker", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinitio" +
        "n/Group/Controls/MRUSplitButton/Menu/MenuSection/Controls/ColorPicker", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinitio" +
        "n/Group/Controls/SplitButton/Menu/MenuSection/Controls/ColorPicker", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinitio" +
        "n/Groups/Group/Controls/ComboBox/Menu/MenuSection/Controls/ColorPicker", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinitio" +
        "n/Groups/Group/Controls/DropDown/Menu/MenuSection/Controls/ColorPicker", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinitio" +
        "n/Groups/Group/Controls/FlyoutAnchor/Menu/MenuSection/Controls/ColorPicker", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinitio" +
        "n/Groups/Group/Controls/MRUSplitButton/Menu/MenuSection/Controls/ColorPicker", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinitio" +
        "n/Groups/Group/Controls/SplitButton/Menu/MenuSection/Controls/ColorPicker", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinitio" +
        "n/Menu/MenuSection/Controls/ColorPicker", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinitio" +
        "n/MenuSection/Controls/ColorPicker", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinitio" +
        "n/MRUSplitButton/Menu/MenuSection/Controls/ColorPicker", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinitio" +
        "n/QAT/Controls/ComboBox/Menu/MenuSection/Controls/ColorPicker", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinitio" +
        "n/QAT/Controls/DropDown/Menu/MenuSection/Controls/ColorPicker", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinitio" +
        "n/QAT/Controls/FlyoutAnchor/Menu/MenuSection/Controls/ColorPicker", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinitio" +
        "n/QAT/Controls/MRUSplitButton/Menu/MenuSection/Controls/ColorPicker", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinitio" +
        "n/QAT/Controls/SplitButton/Menu/MenuSection/Controls/ColorPicker", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinitio" +
        "n/Ribbon/ContextualTabs/ContextualGroup/Tab/Groups/Group/Controls/ComboBox/Men" +
        "u/MenuSection/Controls/ColorPicker", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinitio" +
        "n/Ribbon/ContextualTabs/ContextualGroup/Tab/Groups/Group/Controls/DropDown/Men" +
        "u/MenuSection/Controls/ColorPicker", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinitio" +
        "n/Ribbon/ContextualTabs/ContextualGroup/Tab/Groups/Group/Controls/FlyoutAnchor" +
        "/Menu/MenuSection/Controls/ColorPicker", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinitio" +
        "n/Ribbon/ContextualTabs/ContextualGroup/Tab/Groups/Group/Controls/MRUSplitButt" +
        "on/Menu/MenuSection/Controls/ColorPicker", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinitio" +
        "n/Ribbon/ContextualTabs/ContextualGroup/Tab/Groups/Group/Controls/SplitButton/" +
        "Menu/MenuSection/Controls/ColorPicker", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinitio" +
        "n/Ribbon/Tabs/Tab/Groups/Group/Controls/ComboBox/Menu/MenuSection/Controls/Col" +
        "orPicker", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinitio" +
        "n/Ribbon/Tabs/Tab/Groups/Group/Controls/DropDown/Menu/MenuSection/Controls/Col" +
        "orPicker", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinitio" +
        "n/Ribbon/Tabs/Tab/Groups/Group/Controls/FlyoutAnchor/Menu/MenuSection/Controls" +
        "/ColorPicker", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinitio" +
        "n/Ribbon/Tabs/Tab/Groups/Group/Controls/MRUSplitButton/Menu/MenuSection/Control" +
        "s/ColorPicker", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinitio" +
        "n/Ribbon/Tabs/Tab/Groups/Group/Controls/SplitButton/Menu/MenuSection/Controls/" +
        "ColorPicker", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinitio" +
        "n/SplitButton/Menu/MenuSection/Controls/ColorPicker", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinitio" +
        "n/Tab/Groups/Group/Controls/ComboBox/Menu/MenuSection/Controls/ColorPicker", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinitio" +
        "n/Tab/Groups/Group/Controls/DropDown/Menu/MenuSection/Controls/ColorPicker", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinitio" +
        "n/Tab/Groups/Group/Controls/FlyoutAnchor/Menu/MenuSection/Controls/ColorPicker" +
        "", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinitio" +
        "n/Tab/Groups/Group/Controls/MRUSplitButton/Menu/MenuSection/Controls/ColorPick" +
        "er", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinitio" +
        "n/Tab/Groups/Group/Controls/SplitButton/Menu/MenuSection/Controls/ColorPicker" +
        "", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinitio" +
        "n/Tabs/Tab/Groups/Group/Controls/ComboBox/Menu/MenuSection/Controls/ColorPicke" +
        "r", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinitio" +
        "n/Tabs/Tab/Groups/Group/Controls/DropDown/Menu/MenuSection/Controls/ColorPicke" +
        "r", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinitio" +
        "n/Tabs/Tab/Groups/Group/Controls/FlyoutAnchor/Menu/MenuSection/Controls/ColorP" +
        "icker", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinitio" +
        "n/Tabs/Tab/Groups/Group/Controls/MRUSplitButton/Menu/MenuSection/Controls/Colo" +
        "rPicker", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinitio" +
        "n/Tabs/Tab/Groups/Group/Controls/SplitButton/Menu/MenuSection/Controls/ColorPi" +
        "cker", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/ff458441.aspx", Title="ColorPicker Element")]
    public class ColorPickerType {
        
        private ColorStyleType[] colorsField;

        private string commandField;

        private string commandPreviewField;

        private string commandRevertField;

        private string idField;

        private string queryCommandField;

        private string sequenceField;

        private string templateAliasField;

        [System.Xml.Serialization.XmlArrayItemAttribute("Color", IsNullable=false)]
        public ColorStyleType[] Colors {
            get {
                return this.colorsField;
            }
            set {
                this.colorsField = value;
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
        public string CommandPreview {
            get {
                return this.commandPreviewField;
            }
            set {
                this.commandPreviewField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CommandRevert {
            get {
                return this.commandRevertField;
            }
            set {
                this.commandRevertField = value;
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
        public string QueryCommand {
            get {
                return this.queryCommandField;
            }
            set {
                this.queryCommandField = value;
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
        public string TemplateAlias {
            get {
                return this.templateAliasField;
            }
            set {
                this.templateAliasField = value;
            }
        }
    }
}
