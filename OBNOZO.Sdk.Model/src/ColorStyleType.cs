namespace OBNOZO.Sdk.Model
{
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.ComponentModel;
    
    
    /// <remarks/>
    [GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace= "http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Colo" +
        "rPicker/Colors/Color", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Comb" +
        "oBox/Menu/MenuSection/Controls/ColorPicker/Colors/Color", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Cont" +
        "extualGroup/Tab/Groups/Group/Controls/ComboBox/Menu/MenuSection/Controls/ColorPi" +
        "cker/Colors/Color", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Cont" +
        "extualGroup/Tab/Groups/Group/Controls/DropDown/Menu/MenuSection/Controls/ColorPi" +
        "cker/Colors/Color", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Cont" +
        "extualGroup/Tab/Groups/Group/Controls/FlyoutAnchor/Menu/MenuSection/Controls/Col" +
        "orPicker/Colors/Color", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Cont" +
        "extualGroup/Tab/Groups/Group/Controls/MRUSplitButton/Menu/MenuSection/Controls/C" +
        "olorPicker/Colors/Color", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Cont" +
        "extualGroup/Tab/Groups/Group/Controls/SplitButton/Menu/MenuSection/Controls/Colo" +
        "rPicker/Colors/Color", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Cont" +
        "extualTabs/ContextualGroup/Tab/Groups/Group/Controls/ComboBox/Menu/MenuSection/" +
        "Controls/ColorPicker/Colors/Color", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Cont" +
        "extualTabs/ContextualGroup/Tab/Groups/Group/Controls/DropDown/Menu/MenuSection/C" +
        "ontrols/ColorPicker/Colors/Color", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Cont" +
        "extualTabs/ContextualGroup/Tab/Groups/Group/Controls/FlyoutAnchor/Menu/MenuSecti" +
        "on/Controls/ColorPicker/Colors/Color", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Cont" +
        "extualTabs/ContextualGroup/Tab/Groups/Group/Controls/MRUSplitButton/Menu/MenuSec" +
        "tion/Controls/ColorPicker/Colors/Color", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Cont" +
        "extualTabs/ContextualGroup/Tab/Groups/Group/Controls/SplitButton/Menu/MenuSectio" +
        "n/Controls/ColorPicker/Colors/Color", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Cont" +
        "rols/ComboBox/Menu/MenuSection/Controls/ColorPicker/Colors/Color", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Cont" +
        "rols/DropDown/Menu/MenuSection/Controls/ColorPicker/Colors/Color", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Cont" +
        "rols/FlyoutAnchor/Menu/MenuSection/Controls/ColorPicker/Colors/Color", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Cont" +
        "rols/MRUSplitButton/Menu/MenuSection/Controls/ColorPicker/Colors/Color", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Cont" +
        "rols/SplitButton/Menu/MenuSection/Controls/ColorPicker/Colors/Color", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Drop" +
        "Down/Menu/MenuSection/Controls/ColorPicker/Colors/Color", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Flyo" +
        "utAnchor/Menu/MenuSection/Controls/ColorPicker/Colors/Color", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Grou" +
        "p/Controls/ComboBox/Menu/MenuSection/Controls/ColorPicker/Colors/Color", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Grou" +
        "p/Controls/DropDown/Menu/MenuSection/Controls/ColorPicker/Colors/Color", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Grou" +
        "p/Controls/FlyoutAnchor/Menu/MenuSection/Controls/ColorPicker/Colors/Color", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Grou" +
        "p/Controls/MRUSplitButton/Menu/MenuSection/Controls/ColorPicker/Colors/Color", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Grou" +
        "p/Controls/SplitButton/Menu/MenuSection/Controls/ColorPicker/Colors/Color", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Grou" +
        "ps/Group/Controls/ComboBox/Menu/MenuSection/Controls/ColorPicker/Colors/Color", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Grou" +
        "ps/Group/Controls/DropDown/Menu/MenuSection/Controls/ColorPicker/Colors/Color", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Grou" +
        "ps/Group/Controls/FlyoutAnchor/Menu/MenuSection/Controls/ColorPicker/Colors/Colo" +
        "r", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Grou" +
        "ps/Group/Controls/MRUSplitButton/Menu/MenuSection/Controls/ColorPicker/Colors/C" +
        "olor", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Grou" +
        "ps/Group/Controls/SplitButton/Menu/MenuSection/Controls/ColorPicker/Colors/Colo" +
        "r", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Menu" +
        "/MenuSection/Controls/ColorPicker/Colors/Color", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Menu" +
        "Section/Controls/ColorPicker/Colors/Color", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/MRUS" +
        "plitButton/Menu/MenuSection/Controls/ColorPicker/Colors/Color", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/QAT/" +
        "Controls/ComboBox/Menu/MenuSection/Controls/ColorPicker/Colors/Color", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/QAT/" +
        "Controls/DropDown/Menu/MenuSection/Controls/ColorPicker/Colors/Color", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/QAT/" +
        "Controls/FlyoutAnchor/Menu/MenuSection/Controls/ColorPicker/Colors/Color", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/QAT/" +
        "Controls/MRUSplitButton/Menu/MenuSection/Controls/ColorPicker/Colors/Color", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/QAT/" +
        "Controls/SplitButton/Menu/MenuSection/Controls/ColorPicker/Colors/Color", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Ribb" +
        "on/ContextualTabs/ContextualGroup/Tab/Groups/Group/Controls/ComboBox/Menu/MenuSe" +
        "ction/Controls/ColorPicker/Colors/Color", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Ribb" +
        "on/ContextualTabs/ContextualGroup/Tab/Groups/Group/Controls/DropDown/Menu/MenuSe" +
        "ction/Controls/ColorPicker/Colors/Color", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Ribb" +
        "on/ContextualTabs/ContextualGroup/Tab/Groups/Group/Controls/FlyoutAnchor/Menu/Me" +
        "nuSection/Controls/ColorPicker/Colors/Color", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Ribb" +
        "on/ContextualTabs/ContextualGroup/Tab/Groups/Group/Controls/MRUSplitButton/Menu/" +
        "MenuSection/Controls/ColorPicker/Colors/Color", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Ribb" +
        "on/ContextualTabs/ContextualGroup/Tab/Groups/Group/Controls/SplitButton/Menu/Men" +
        "uSection/Controls/ColorPicker/Colors/Color", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Ribb" +
        "on/Tabs/Tab/Groups/Group/Controls/ComboBox/Menu/MenuSection/Controls/ColorPicker" +
        "/Colors/Color", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Ribb" +
        "on/Tabs/Tab/Groups/Group/Controls/DropDown/Menu/MenuSection/Controls/ColorPicker" +
        "/Colors/Color", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Ribb" +
        "on/Tabs/Tab/Groups/Group/Controls/FlyoutAnchor/Menu/MenuSection/Controls/ColorPi" +
        "cker/Colors/Color", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Ribb" +
        "on/Tabs/Tab/Groups/Group/Controls/MRUSplitButton/Menu/MenuSection/Controls/Color" +
        "Picker/Colors/Color", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Ribb" +
        "on/Tabs/Tab/Groups/Group/Controls/SplitButton/Menu/MenuSection/Controls/ColorPic" +
        "ker/Colors/Color", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Spli" +
        "tButton/Menu/MenuSection/Controls/ColorPicker/Colors/Color", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Tab/" +
        "Groups/Group/Controls/ComboBox/Menu/MenuSection/Controls/ColorPicker/Colors/Col" +
        "or", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Tab/" +
        "Groups/Group/Controls/DropDown/Menu/MenuSection/Controls/ColorPicker/Colors/Col" +
        "or", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Tab/" +
        "Groups/Group/Controls/FlyoutAnchor/Menu/MenuSection/Controls/ColorPicker/Colors" +
        "/Color", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Tab/" +
        "Groups/Group/Controls/MRUSplitButton/Menu/MenuSection/Controls/ColorPicker/Colo" +
        "rs/Color", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Tab/" +
        "Groups/Group/Controls/SplitButton/Menu/MenuSection/Controls/ColorPicker/Colors/" +
        "Color", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Tabs" +
        "/Tab/Groups/Group/Controls/ComboBox/Menu/MenuSection/Controls/ColorPicker/Color" +
        "s/Color", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Tabs" +
        "/Tab/Groups/Group/Controls/DropDown/Menu/MenuSection/Controls/ColorPicker/Color" +
        "s/Color", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Tabs" +
        "/Tab/Groups/Group/Controls/FlyoutAnchor/Menu/MenuSection/Controls/ColorPicker/C" +
        "olors/Color", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Tabs" +
        "/Tab/Groups/Group/Controls/MRUSplitButton/Menu/MenuSection/Controls/ColorPicker" +
        "/Colors/Color", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Tabs" +
        "/Tab/Groups/Group/Controls/SplitButton/Menu/MenuSection/Controls/ColorPicker/Col" +
        "ors/Color", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/ff458434.aspx", Title="Color Element")]
    public class ColorStyleType
    {
        
        private string sequenceField;
        
        private string titleField;
        
        private string styleField;
        
        private string colorField;
        
        private string displayColorField;
        
        
        /// <remarks/>
        [XmlAttributeAttribute(DataType="integer")]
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
        [XmlAttributeAttribute()]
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
        [XmlAttributeAttribute()]
        public string Style
        {
            get
            {
                return this.styleField;
            }
            set
            {
                this.styleField = value;
            }
        }
        
        /// <remarks/>
        [XmlAttributeAttribute()]
        public string Color
        {
            get
            {
                return this.colorField;
            }
            set
            {
                this.colorField = value;
            }
        }
        
        /// <remarks/>
        [XmlAttributeAttribute()]
        public string DisplayColor
        {
            get
            {
                return this.displayColorField;
            }
            set
            {
                this.displayColorField = value;
            }
        }
    }
}
