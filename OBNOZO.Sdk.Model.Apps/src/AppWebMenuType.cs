namespace OBNOZO.Sdk.Model.Apps {
    using System;
    using System.Diagnostics;
    using System.Xml.Serialization;

    /// <summary>
    /// Represents the Menu custom action
    /// </summary>
    [SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/ff458362.aspx", Title="Menu Element")]
    [Serializable()]
    [DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Ribbon/ContextualTabs/ContextualGroup/Tab/Groups/Group/Controls/MRUSplitButton/Menu", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Tabs/Tab/Groups/Group/Controls/DropDown/Menu", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Ribbon/ContextualTabs/ContextualGroup/Tab/Groups/Group/Controls/DropDown/Menu", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/ContextualGroup/Tab/Groups/Group/Controls/SplitButton/Menu", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Ribbon/ContextualTabs/ContextualGroup/Tab/Groups/Group/Controls/SplitButton/Menu", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/ContextualTabs/ContextualGroup/Tab/Groups/Group/Controls/DropDown/Menu", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/ContextualTabs/ContextualGroup/Tab/Groups/Group/Controls/ComboBox/Menu", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Tab/Groups/Group/Controls/SplitButton/Menu", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/ContextualGroup/Tab/Groups/Group/Controls/MRUSplitButton/Menu", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Tab/Groups/Group/Controls/MRUSplitButton/Menu", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Menu", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/MenuSection/Controls/FlyoutAnchor/Menu", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/ContextualGroup/Tab/Groups/Group/Controls/FlyoutAnchor/Menu", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/QAT/Controls/SplitButton/Menu", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/MRUSplitButton/Menu", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/QAT/Controls/ComboBox/Menu", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/QAT/Controls/MRUSplitButton/Menu", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/QAT/Controls/DropDown/Menu", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Ribbon/ContextualTabs/ContextualGroup/Tab/Groups/Group/Controls/ComboBox/Menu", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Ribbon/ContextualTabs/ContextualGroup/Tab/Groups/Group/Controls/FlyoutAnchor/Menu", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/ContextualTabs/ContextualGroup/Tab/Groups/Group/Controls/FlyoutAnchor/Menu", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Tabs/Tab/Groups/Group/Controls/SplitButton/Menu", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/ContextualTabs/ContextualGroup/Tab/Groups/Group/Controls/MRUSplitButton/Menu", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/ContextualTabs/ContextualGroup/Tab/Groups/Group/Controls/SplitButton/Menu", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Controls/ComboBox/Menu", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/FlyoutAnchor/Menu", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Group/Controls/DropDown/Menu", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Group/Controls/MRUSplitButton/Menu", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Group/Controls/SplitButton/Menu", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Groups/Group/Controls/ComboBox/Menu", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Tabs/Tab/Groups/Group/Controls/MRUSplitButton/Menu", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/SplitButton/Menu", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/QAT/Controls/FlyoutAnchor/Menu", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Group/Controls/ComboBox/Menu", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Tabs/Tab/Groups/Group/Controls/ComboBox/Menu", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/ContextualGroup/Tab/Groups/Group/Controls/DropDown/Menu", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Tabs/Tab/Groups/Group/Controls/FlyoutAnchor/Menu", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Groups/Group/Controls/DropDown/Menu", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Ribbon/Tabs/Tab/Groups/Group/Controls/SplitButton/Menu", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/DropDown/Menu", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Ribbon/Tabs/Tab/Groups/Group/Controls/ComboBox/Menu", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Ribbon/Tabs/Tab/Groups/Group/Controls/DropDown/Menu", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Ribbon/Tabs/Tab/Groups/Group/Controls/MRUSplitButton/Menu", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/ComboBox/Menu", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Ribbon/Tabs/Tab/Groups/Group/Controls/FlyoutAnchor/Menu", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Tab/Groups/Group/Controls/DropDown/Menu", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Groups/Group/Controls/FlyoutAnchor/Menu", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Controls/MRUSplitButton/Menu", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Controls/DropDown/Menu", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Controls/FlyoutAnchor/Menu", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Tab/Groups/Group/Controls/ComboBox/Menu", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Groups/Group/Controls/MRUSplitButton/Menu", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Groups/Group/Controls/SplitButton/Menu", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/ContextualGroup/Tab/Groups/Group/Controls/ComboBox/Menu", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Tab/Groups/Group/Controls/FlyoutAnchor/Menu", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Controls/SplitButton/Menu", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Group/Controls/FlyoutAnchor/Menu", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XmlType(Namespace="http://schemas.microsoft.com/sharepoint/AppWeb")]
    public class AppWebMenuType {
        
        private AppWebMenuSectionType[] menuSectionField;
        
        private string idField;
        
        private string maxWidthField;
        
        /// <remarks/>
        [XmlElement("MenuSection")]
        public AppWebMenuSectionType[] MenuSection {
            get {
                return this.menuSectionField;
            }
            set {
                this.menuSectionField = value;
            }
        }
        
        /// <remarks/>
        [XmlAttribute()]
         public string Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        /// <remarks/>
        [XmlAttribute()]
         public string MaxWidth {
            get {
                return this.maxWidthField;
            }
            set {
                this.maxWidthField = value;
            }
        }
    }
}
