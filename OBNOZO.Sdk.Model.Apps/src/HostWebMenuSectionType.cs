using OBNOZO.Sdk;
using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;
namespace OBNOZO.Sdk.Model.Apps
{
    /// <remarks/>
    [XmlType(Namespace = "http://schemas.microsoft.com/sharepoint/HostWeb")]
    [Serializable]
    [GeneratedCode("OBNOZO.XsdGenerator", "1.0.0.0")]
    [DebuggerStepThrough()]
    [SchemaUrl("http://msdn.microsoft.com/en-us/library/ff458370.aspx", Title="MenuSection Element")]
    [XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition" +
        "/Group/Controls/SplitButton/Menu/MenuSection", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition" +
        "/QAT/Controls/DropDown/Menu/MenuSection", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition" +
        "/QAT/Controls/ComboBox/Menu/MenuSection", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition" +
        "/Menu/MenuSection", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition" +
        "/Groups/Group/Controls/SplitButton/Menu/MenuSection", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition" +
        "/Groups/Group/Controls/MRUSplitButton/Menu/MenuSection", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition" +
        "/MenuSection", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition" +
        "/MRUSplitButton/Menu/MenuSection", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition" +
        "/Groups/Group/Controls/ComboBox/Menu/MenuSection", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition" +
        "/Groups/Group/Controls/FlyoutAnchor/Menu/MenuSection", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition" +
        "/Tabs/Tab/Groups/Group/Controls/SplitButton/Menu/MenuSection", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition" +
        "/Tabs/Tab/Groups/Group/Controls/MRUSplitButton/Menu/MenuSection", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition" +
        "/Groups/Group/Controls/DropDown/Menu/MenuSection", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition" +
        "/Ribbon/ContextualTabs/ContextualGroup/Tab/Groups/Group/Controls/FlyoutAnchor" +
        "/Menu/MenuSection", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition" +
        "/Tabs/Tab/Groups/Group/Controls/FlyoutAnchor/Menu/MenuSection", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition" +
        "/Ribbon/ContextualTabs/ContextualGroup/Tab/Groups/Group/Controls/DropDown/Menu" +
        "/MenuSection", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition" +
        "/Ribbon/Tabs/Tab/Groups/Group/Controls/MRUSplitButton/Menu/MenuSection", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition" +
        "/QAT/Controls/FlyoutAnchor/Menu/MenuSection", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition" +
        "/Tabs/Tab/Groups/Group/Controls/DropDown/Menu/MenuSection", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition" +
        "/ContextualTabs/ContextualGroup/Tab/Groups/Group/Controls/MRUSplitButton/Menu/" +
        "MenuSection", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition" +
        "/ContextualTabs/ContextualGroup/Tab/Groups/Group/Controls/SplitButton/Menu/MenuS" +
        "ection", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition" +
        "/Controls/ComboBox/Menu/MenuSection", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition" +
        "/Controls/DropDown/Menu/MenuSection", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition" +
        "/Group/Controls/DropDown/Menu/MenuSection", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition" +
        "/ContextualGroup/Tab/Groups/Group/Controls/SplitButton/Menu/MenuSection", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition" +
        "/Controls/SplitButton/Menu/MenuSection", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition" +
        "/FlyoutAnchor/Menu/MenuSection", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition" +
        "/ContextualTabs/ContextualGroup/Tab/Groups/Group/Controls/DropDown/Menu/MenuSec" +
        "tion", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition" +
        "/ContextualTabs/ContextualGroup/Tab/Groups/Group/Controls/FlyoutAnchor/Menu/Men" +
        "uSection", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition" +
        "/ContextualTabs/ContextualGroup/Tab/Groups/Group/Controls/ComboBox/Menu/MenuSect" +
        "ion", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition" +
        "/Ribbon/Tabs/Tab/Groups/Group/Controls/DropDown/Menu/MenuSection", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition" +
        "/Controls/MRUSplitButton/Menu/MenuSection", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition" +
        "/ContextualGroup/Tab/Groups/Group/Controls/FlyoutAnchor/Menu/MenuSection", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition" +
        "/ContextualGroup/Tab/Groups/Group/Controls/DropDown/Menu/MenuSection", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition" +
        "/ComboBox/Menu/MenuSection", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition" +
        "/Tabs/Tab/Groups/Group/Controls/ComboBox/Menu/MenuSection", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition" +
        "/Group/Controls/ComboBox/Menu/MenuSection", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition" +
        "/Tab/Groups/Group/Controls/DropDown/Menu/MenuSection", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition" +
        "/Group/Controls/FlyoutAnchor/Menu/MenuSection", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition" +
        "/Ribbon/Tabs/Tab/Groups/Group/Controls/SplitButton/Menu/MenuSection", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition" +
        "/SplitButton/Menu/MenuSection", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition" +
        "/Tab/Groups/Group/Controls/ComboBox/Menu/MenuSection", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition" +
        "/Tab/Groups/Group/Controls/FlyoutAnchor/Menu/MenuSection", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition" +
        "/Tab/Groups/Group/Controls/MRUSplitButton/Menu/MenuSection", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition" +
        "/Ribbon/ContextualTabs/ContextualGroup/Tab/Groups/Group/Controls/SplitButton/Menu" +
        "/MenuSection", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition" +
        "/Ribbon/Tabs/Tab/Groups/Group/Controls/FlyoutAnchor/Menu/MenuSection", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition" +
        "/QAT/Controls/MRUSplitButton/Menu/MenuSection", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition" +
        "/Group/Controls/MRUSplitButton/Menu/MenuSection", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition" +
        "/ContextualGroup/Tab/Groups/Group/Controls/MRUSplitButton/Menu/MenuSection", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition" +
        "/QAT/Controls/SplitButton/Menu/MenuSection", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition" +
        "/Ribbon/ContextualTabs/ContextualGroup/Tab/Groups/Group/Controls/ComboBox/Menu" +
        "/MenuSection", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition" +
        "/ContextualGroup/Tab/Groups/Group/Controls/ComboBox/Menu/MenuSection", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition" +
        "/Controls/FlyoutAnchor/Menu/MenuSection", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition" +
        "/Ribbon/Tabs/Tab/Groups/Group/Controls/ComboBox/Menu/MenuSection", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition" +
        "/Ribbon/ContextualTabs/ContextualGroup/Tab/Groups/Group/Controls/MRUSplitButton" +
        "/Menu/MenuSection", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition" +
        "/Tab/Groups/Group/Controls/SplitButton/Menu/MenuSection", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition" +
        "/DropDown/Menu/MenuSection", Namespace="http://schemas.microsoft.com/sharepoint/")]
    public class HostWebMenuSectionType
    {
        
        private object itemField;
        
        private string idField;
        
        private string titleField;
        
        private bool scrollableField;
        
        private string sequenceField;
        
        private string maxHeightField;
        
        private HostWebDisplayModeType displayModeField;
        public HostWebMenuSectionType()
        {
            this.scrollableField = false;
            this.displayModeField = HostWebDisplayModeType.Menu;
        }
        /// <remarks/>
        [XmlElement("Controls", typeof(HostWebMenuSectionControlsType))]
        [XmlElement("Gallery", typeof(HostWebGalleryType))]
        public object Item
        {
            get
            {
                return this.itemField;
            }
            set
            {
                this.itemField = value;
            }
        }
        
        /// <remarks/>
        [XmlAttribute()]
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
        [XmlAttribute()]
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
        
        /// <remarks/>
        [DefaultValue(false)]
        [XmlAttribute()]
        public bool Scrollable
        {
            get
            {
                return this.scrollableField;
            }
            set
            {
                this.scrollableField = value;
            }
        }
        
        /// <remarks/>
        [XmlAttribute(DataType="integer")]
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
        [XmlAttribute()]
        public string MaxHeight
        {
            get
            {
                return this.maxHeightField;
            }
            set
            {
                this.maxHeightField = value;
            }
        }
        
        /// <remarks/>
        [XmlAttribute()]
        [DefaultValue(HostWebDisplayModeType.Menu)]
        public HostWebDisplayModeType DisplayMode
        {
            get
            {
                return this.displayModeField;
            }
            set
            {
                this.displayModeField = value;
            }
        }
    }
}
