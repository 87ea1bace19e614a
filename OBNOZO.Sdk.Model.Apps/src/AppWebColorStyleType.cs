namespace OBNOZO.Sdk.Model.Apps{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sharepoint/AppWeb")]
    [SchemaUrl("http://msdn.microsoft.com/en-us/library/ff458434.aspx", Title="Color Element")]
    [XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Ribbon/Tabs/Tab/Groups/Group/Controls/ComboBox/Menu/MenuSection/Controls/ColorPicker/Colors/Color", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/MenuSection/Controls/ColorPicker/Colors/Color", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/ComboBox/Menu/MenuSection/Controls/ColorPicker/Colors/Color", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/ContextualGroup/Tab/Groups/Group/Controls/DropDown/Menu/MenuSection/Controls/ColorPicker/Colors/Color", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Ribbon/Tabs/Tab/Groups/Group/Controls/FlyoutAnchor/Menu/MenuSection/Controls/ColorPicker/Colors/Color", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/ContextualGroup/Tab/Groups/Group/Controls/FlyoutAnchor/Menu/MenuSection/Controls/ColorPicker/Colors/Color", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Group/Controls/ComboBox/Menu/MenuSection/Controls/ColorPicker/Colors/Color", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/DropDown/Menu/MenuSection/Controls/ColorPicker/Colors/Color", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/SplitButton/Menu/MenuSection/Controls/ColorPicker/Colors/Color", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Ribbon/ContextualTabs/ContextualGroup/Tab/Groups/Group/Controls/MRUSplitButton/Menu/MenuSection/Controls/ColorPicker/Colors/Color", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Ribbon/ContextualTabs/ContextualGroup/Tab/Groups/Group/Controls/SplitButton/Menu/MenuSection/Controls/ColorPicker/Colors/Color", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Ribbon/Tabs/Tab/Groups/Group/Controls/MRUSplitButton/Menu/MenuSection/Controls/ColorPicker/Colors/Color", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Ribbon/Tabs/Tab/Groups/Group/Controls/SplitButton/Menu/MenuSection/Controls/ColorPicker/Colors/Color", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Tab/Groups/Group/Controls/FlyoutAnchor/Menu/MenuSection/Controls/ColorPicker/Colors/Color", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Group/Controls/DropDown/Menu/MenuSection/Controls/ColorPicker/Colors/Color", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Tab/Groups/Group/Controls/DropDown/Menu/MenuSection/Controls/ColorPicker/Colors/Color", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Controls/SplitButton/Menu/MenuSection/Controls/ColorPicker/Colors/Color", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Controls/MRUSplitButton/Menu/MenuSection/Controls/ColorPicker/Colors/Color", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Tabs/Tab/Groups/Group/Controls/DropDown/Menu/MenuSection/Controls/ColorPicker/Colors/Color", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Tab/Groups/Group/Controls/ComboBox/Menu/MenuSection/Controls/ColorPicker/Colors/Color", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/QAT/Controls/FlyoutAnchor/Menu/MenuSection/Controls/ColorPicker/Colors/Color", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Ribbon/ContextualTabs/ContextualGroup/Tab/Groups/Group/Controls/FlyoutAnchor/Menu/MenuSection/Controls/ColorPicker/Colors/Color", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Ribbon/ContextualTabs/ContextualGroup/Tab/Groups/Group/Controls/DropDown/Menu/MenuSection/Controls/ColorPicker/Colors/Color", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/MRUSplitButton/Menu/MenuSection/Controls/ColorPicker/Colors/Color", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Ribbon/Tabs/Tab/Groups/Group/Controls/DropDown/Menu/MenuSection/Controls/ColorPicker/Colors/Color", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/QAT/Controls/MRUSplitButton/Menu/MenuSection/Controls/ColorPicker/Colors/Color", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Groups/Group/Controls/ComboBox/Menu/MenuSection/Controls/ColorPicker/Colors/Color", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Groups/Group/Controls/FlyoutAnchor/Menu/MenuSection/Controls/ColorPicker/Colors/Color", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Tabs/Tab/Groups/Group/Controls/ComboBox/Menu/MenuSection/Controls/ColorPicker/Colors/Color", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/QAT/Controls/ComboBox/Menu/MenuSection/Controls/ColorPicker/Colors/Color", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Tab/Groups/Group/Controls/MRUSplitButton/Menu/MenuSection/Controls/ColorPicker/Colors/Color", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/QAT/Controls/SplitButton/Menu/MenuSection/Controls/ColorPicker/Colors/Color", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Tabs/Tab/Groups/Group/Controls/MRUSplitButton/Menu/MenuSection/Controls/ColorPicker/Colors/Color", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/ContextualGroup/Tab/Groups/Group/Controls/ComboBox/Menu/MenuSection/Controls/ColorPicker/Colors/Color", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Groups/Group/Controls/DropDown/Menu/MenuSection/Controls/ColorPicker/Colors/Color", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Controls/FlyoutAnchor/Menu/MenuSection/Controls/ColorPicker/Colors/Color", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Controls/DropDown/Menu/MenuSection/Controls/ColorPicker/Colors/Color", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Tabs/Tab/Groups/Group/Controls/SplitButton/Menu/MenuSection/Controls/ColorPicker/Colors/Color", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Controls/ComboBox/Menu/MenuSection/Controls/ColorPicker/Colors/Color", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/ColorPicker/Colors/Color", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Ribbon/ContextualTabs/ContextualGroup/Tab/Groups/Group/Controls/ComboBox/Menu/MenuSection/Controls/ColorPicker/Colors/Color", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/ContextualTabs/ContextualGroup/Tab/Groups/Group/Controls/SplitButton/Menu/MenuSection/Controls/ColorPicker/Colors/Color", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/ContextualTabs/ContextualGroup/Tab/Groups/Group/Controls/FlyoutAnchor/Menu/MenuSection/Controls/ColorPicker/Colors/Color", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/ContextualTabs/ContextualGroup/Tab/Groups/Group/Controls/DropDown/Menu/MenuSection/Controls/ColorPicker/Colors/Color", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Tabs/Tab/Groups/Group/Controls/FlyoutAnchor/Menu/MenuSection/Controls/ColorPicker/Colors/Color", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/ContextualTabs/ContextualGroup/Tab/Groups/Group/Controls/ComboBox/Menu/MenuSection/Controls/ColorPicker/Colors/Color", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/ContextualGroup/Tab/Groups/Group/Controls/SplitButton/Menu/MenuSection/Controls/ColorPicker/Colors/Color", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/ContextualGroup/Tab/Groups/Group/Controls/MRUSplitButton/Menu/MenuSection/Controls/ColorPicker/Colors/Color", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/ContextualTabs/ContextualGroup/Tab/Groups/Group/Controls/MRUSplitButton/Menu/MenuSection/Controls/ColorPicker/Colors/Color", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Tab/Groups/Group/Controls/SplitButton/Menu/MenuSection/Controls/ColorPicker/Colors/Color", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Menu/MenuSection/Controls/ColorPicker/Colors/Color", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Group/Controls/FlyoutAnchor/Menu/MenuSection/Controls/ColorPicker/Colors/Color", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Groups/Group/Controls/SplitButton/Menu/MenuSection/Controls/ColorPicker/Colors/Color", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/FlyoutAnchor/Menu/MenuSection/Controls/ColorPicker/Colors/Color", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Group/Controls/SplitButton/Menu/MenuSection/Controls/ColorPicker/Colors/Color", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Group/Controls/MRUSplitButton/Menu/MenuSection/Controls/ColorPicker/Colors/Color", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Groups/Group/Controls/MRUSplitButton/Menu/MenuSection/Controls/ColorPicker/Colors/Color", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/QAT/Controls/DropDown/Menu/MenuSection/Controls/ColorPicker/Colors/Color", Namespace="http://schemas.microsoft.com/sharepoint/")]
    public class AppWebColorStyleType {
        
        private string sequenceField;
        
        private string titleField;
        
        private string styleField;
        
        private string colorField;
        
        private string displayColorField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="integer")]
        public string Sequence {
            get {
                return this.sequenceField;
            }
            set {
                this.sequenceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Title {
            get {
                return this.titleField;
            }
            set {
                this.titleField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Style {
            get {
                return this.styleField;
            }
            set {
                this.styleField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Color {
            get {
                return this.colorField;
            }
            set {
                this.colorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DisplayColor {
            get {
                return this.displayColorField;
            }
            set {
                this.displayColorField = value;
            }
        }
    }
}
