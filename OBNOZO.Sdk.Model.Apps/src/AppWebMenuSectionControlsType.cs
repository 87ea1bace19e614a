namespace OBNOZO.Sdk.Model.Apps {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.CodeDom.Compiler;
    using System;
    using System.Xml.Schema;
    using OBNOZO.Sdk;
    
    
    [GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sharepoint/AppWeb")]
    [SchemaUrl("http://msdn.microsoft.com/en-us/library/jj997144.aspx", Title="Controls element (CommandUIDefinitionType complexType) (AppHostWebFeatures)")]
    [XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinitio" +
        "n/Ribbon/Tabs/Tab/Groups/Group/Controls/SplitButton/Menu/MenuSection/Controls", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinitio" +
        "n/SplitButton/Menu/MenuSection/Controls", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinitio" +
        "n/Ribbon/Tabs/Tab/Groups/Group/Controls/MRUSplitButton/Menu/MenuSection/Controls" +
        "", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinitio" +
        "n/Controls/DropDown/Menu/MenuSection/Controls", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinitio" +
        "n/ContextualGroup/Tab/Groups/Group/Controls/DropDown/Menu/MenuSection/Controls", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinitio" +
        "n/Tabs/Tab/Groups/Group/Controls/ComboBox/Menu/MenuSection/Controls", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinitio" +
        "n/QAT/Controls/MRUSplitButton/Menu/MenuSection/Controls", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinitio" +
        "n/ContextualTabs/ContextualGroup/Tab/Groups/Group/Controls/MRUSplitButton/Menu/M" +
        "enuSection/Controls", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinitio" +
        "n/Group/Controls/FlyoutAnchor/Menu/MenuSection/Controls", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinitio" +
        "n/Controls/ComboBox/Menu/MenuSection/Controls", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinitio" +
        "n/Tabs/Tab/Groups/Group/Controls/DropDown/Menu/MenuSection/Controls", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinitio" +
        "n/ContextualTabs/ContextualGroup/Tab/Groups/Group/Controls/ComboBox/Menu/MenuSe" +
        "ction/Controls", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinitio" +
        "n/MRUSplitButton/Menu/MenuSection/Controls", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinitio" +
        "n/DropDown/Menu/MenuSection/Controls", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinitio" +
        "n/Ribbon/ContextualTabs/ContextualGroup/Tab/Groups/Group/Controls/FlyoutAnchor/M" +
        "enu/MenuSection/Controls", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinitio" +
        "n/Controls/FlyoutAnchor/Menu/MenuSection/Controls", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinitio" +
        "n/Tab/Groups/Group/Controls/SplitButton/Menu/MenuSection/Controls", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinitio" +
        "n/Ribbon/ContextualTabs/ContextualGroup/Tab/Groups/Group/Controls/MRUSplitButton" +
        "/Menu/MenuSection/Controls", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinitio" +
        "n/Tabs/Tab/Groups/Group/Controls/SplitButton/Menu/MenuSection/Controls", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinitio" +
        "n/Groups/Group/Controls/ComboBox/Menu/MenuSection/Controls", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinitio" +
        "n/ContextualGroup/Tab/Groups/Group/Controls/SplitButton/Menu/MenuSection/Control" +
        "s", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinitio" +
        "n/Group/Controls/MRUSplitButton/Menu/MenuSection/Controls", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinitio" +
        "n/QAT/Controls/FlyoutAnchor/Menu/MenuSection/Controls", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinitio" +
        "n/Ribbon/ContextualTabs/ContextualGroup/Tab/Groups/Group/Controls/ComboBox/Menu" +
        "/MenuSection/Controls", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinitio" +
        "n/Tab/Groups/Group/Controls/ComboBox/Menu/MenuSection/Controls", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinitio" +
        "n/Ribbon/ContextualTabs/ContextualGroup/Tab/Groups/Group/Controls/SplitButton/Me" +
        "nu/MenuSection/Controls", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinitio" +
        "n/Ribbon/Tabs/Tab/Groups/Group/Controls/ComboBox/Menu/MenuSection/Controls", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinitio" +
        "n/QAT/Controls/DropDown/Menu/MenuSection/Controls", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinitio" +
        "n/QAT/Controls/ComboBox/Menu/MenuSection/Controls", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinitio" +
        "n/ContextualTabs/ContextualGroup/Tab/Groups/Group/Controls/FlyoutAnchor/Menu/Men" +
        "uSection/Controls", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinitio" +
        "n/FlyoutAnchor/Menu/MenuSection/Controls", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinitio" +
        "n/Group/Controls/DropDown/Menu/MenuSection/Controls", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinitio" +
        "n/MenuSection/Controls", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinitio" +
        "n/Menu/MenuSection/Controls", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinitio" +
        "n/Controls/SplitButton/Menu/MenuSection/Controls", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinitio" +
        "n/Tab/Groups/Group/Controls/FlyoutAnchor/Menu/MenuSection/Controls", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinitio" +
        "n/Groups/Group/Controls/MRUSplitButton/Menu/MenuSection/Controls", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinitio" +
        "n/Groups/Group/Controls/DropDown/Menu/MenuSection/Controls", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinitio" +
        "n/ContextualGroup/Tab/Groups/Group/Controls/FlyoutAnchor/Menu/MenuSection/Contro" +
        "ls", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinitio" +
        "n/Tabs/Tab/Groups/Group/Controls/FlyoutAnchor/Menu/MenuSection/Controls", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinitio" +
        "n/Tabs/Tab/Groups/Group/Controls/MRUSplitButton/Menu/MenuSection/Controls", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinitio" +
        "n/Groups/Group/Controls/FlyoutAnchor/Menu/MenuSection/Controls", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinitio" +
        "n/ComboBox/Menu/MenuSection/Controls", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinitio" +
        "n/Group/Controls/SplitButton/Menu/MenuSection/Controls", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinitio" +
        "n/ContextualGroup/Tab/Groups/Group/Controls/ComboBox/Menu/MenuSection/Controls", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinitio" +
        "n/Controls/MRUSplitButton/Menu/MenuSection/Controls", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinitio" +
        "n/Ribbon/Tabs/Tab/Groups/Group/Controls/FlyoutAnchor/Menu/MenuSection/Controls", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinitio" +
        "n/Groups/Group/Controls/SplitButton/Menu/MenuSection/Controls", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinitio" +
        "n/Group/Controls/ComboBox/Menu/MenuSection/Controls", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinitio" +
        "n/ContextualTabs/ContextualGroup/Tab/Groups/Group/Controls/SplitButton/Menu/Menu" +
        "Section/Controls", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinitio" +
        "n/ContextualGroup/Tab/Groups/Group/Controls/MRUSplitButton/Menu/MenuSection/Cont" +
        "rols", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinitio" +
        "n/Ribbon/Tabs/Tab/Groups/Group/Controls/DropDown/Menu/MenuSection/Controls", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinitio" +
        "n/ContextualTabs/ContextualGroup/Tab/Groups/Group/Controls/DropDown/Menu/MenuSec" +
        "tion/Controls", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinitio" +
        "n/Tab/Groups/Group/Controls/DropDown/Menu/MenuSection/Controls", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinitio" +
        "n/Ribbon/ContextualTabs/ContextualGroup/Tab/Groups/Group/Controls/DropDown/Menu" +
        "/MenuSection/Controls", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinitio" +
        "n/QAT/Controls/SplitButton/Menu/MenuSection/Controls", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinitio" +
        "n/Tab/Groups/Group/Controls/MRUSplitButton/Menu/MenuSection/Controls", Namespace="http://schemas.microsoft.com/sharepoint/")]
    public class AppWebMenuSectionControlsType {
        
        private object[] itemsField;
        
        private string idField;
        
        public AppWebMenuSectionControlsType() {
        }
        
        [XmlElementAttribute("Button", typeof(AppWebButtonType))]
        [XmlElementAttribute("ColorPicker", typeof(AppWebColorPickerType))]
        [XmlElementAttribute("FlyoutAnchor", typeof(AppWebFlyoutAnchorType))]
        [XmlElementAttribute("InsertTable", typeof(AppWebInsertTableType))]
        [XmlElementAttribute("ToggleButton", typeof(AppWebToggleButtonType))]
        public object[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
        
        [XmlAttributeAttribute()]
        public string Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
    }
}
