namespace OBNOZO.Sdk.Model.Apps {
    /// <summary>
    ///<para>ColorPicker Element</para><para>http://msdn.microsoft.com/en-us/library/ff458441.aspx</para></summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sharepoint/AppWeb")]
    [OBNOZO.Sdk.SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/ff458441.aspx", Title="ColorPicker Element")]
    [OBNOZO.Sdk.XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Co" +
        "lorPicker", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Me" +
        "nuSection/Controls/ColorPicker", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Me" +
        "nu/MenuSection/Controls/ColorPicker", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Co" +
        "mboBox/Menu/MenuSection/Controls/ColorPicker", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Dr" +
        "opDown/Menu/MenuSection/Controls/ColorPicker", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Fl" +
        "youtAnchor/Menu/MenuSection/Controls/ColorPicker", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/MR" +
        "USplitButton/Menu/MenuSection/Controls/ColorPicker", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Sp" +
        "litButton/Menu/MenuSection/Controls/ColorPicker", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Co" +
        "ntextualGroup/Tab/Groups/Group/Controls/ComboBox/Menu/MenuSection/Controls/Color" +
        "Picker", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Co" +
        "ntextualGroup/Tab/Groups/Group/Controls/DropDown/Menu/MenuSection/Controls/Color" +
        "Picker", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Co" +
        "ntextualGroup/Tab/Groups/Group/Controls/FlyoutAnchor/Menu/MenuSection/Controls/C" +
        "olorPicker", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Co" +
        "ntextualGroup/Tab/Groups/Group/Controls/MRUSplitButton/Menu/MenuSection/Controls" +
        "/ColorPicker", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Co" +
        "ntextualGroup/Tab/Groups/Group/Controls/SplitButton/Menu/MenuSection/Controls/Co" +
        "lorPicker", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Co" +
        "ntextualTabs/ContextualGroup/Tab/Groups/Group/Controls/ComboBox/Menu/MenuSectio" +
        "n/Controls/ColorPicker", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Co" +
        "ntextualTabs/ContextualGroup/Tab/Groups/Group/Controls/DropDown/Menu/MenuSectio" +
        "n/Controls/ColorPicker", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Co" +
        "ntextualTabs/ContextualGroup/Tab/Groups/Group/Controls/FlyoutAnchor/Menu/MenuSec" +
        "tion/Controls/ColorPicker", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Co" +
        "ntextualTabs/ContextualGroup/Tab/Groups/Group/Controls/MRUSplitButton/Menu/MenuS" +
        "ection/Controls/ColorPicker", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Co" +
        "ntextualTabs/ContextualGroup/Tab/Groups/Group/Controls/SplitButton/Menu/MenuSect" +
        "ion/Controls/ColorPicker", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Co" +
        "ntrols/ComboBox/Menu/MenuSection/Controls/ColorPicker", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Co" +
        "ntrols/DropDown/Menu/MenuSection/Controls/ColorPicker", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Co" +
        "ntrols/FlyoutAnchor/Menu/MenuSection/Controls/ColorPicker", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Co" +
        "ntrols/MRUSplitButton/Menu/MenuSection/Controls/ColorPicker", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Co" +
        "ntrols/SplitButton/Menu/MenuSection/Controls/ColorPicker", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Gr" +
        "oup/Controls/ComboBox/Menu/MenuSection/Controls/ColorPicker", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Gr" +
        "oup/Controls/DropDown/Menu/MenuSection/Controls/ColorPicker", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Gr" +
        "oup/Controls/FlyoutAnchor/Menu/MenuSection/Controls/ColorPicker", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Gr" +
        "oup/Controls/MRUSplitButton/Menu/MenuSection/Controls/ColorPicker", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Gr" +
        "oup/Controls/SplitButton/Menu/MenuSection/Controls/ColorPicker", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Gr" +
        "oups/Group/Controls/ComboBox/Menu/MenuSection/Controls/ColorPicker", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Gr" +
        "oups/Group/Controls/DropDown/Menu/MenuSection/Controls/ColorPicker", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Gr" +
        "oups/Group/Controls/FlyoutAnchor/Menu/MenuSection/Controls/ColorPicker", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Gr" +
        "oups/Group/Controls/MRUSplitButton/Menu/MenuSection/Controls/ColorPicker", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Gr" +
        "oups/Group/Controls/SplitButton/Menu/MenuSection/Controls/ColorPicker", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Ri" +
        "bbon/ContextualTabs/ContextualGroup/Tab/Groups/Group/Controls/ComboBox/Menu/Menu" +
        "Section/Controls/ColorPicker", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Ri" +
        "bbon/ContextualTabs/ContextualGroup/Tab/Groups/Group/Controls/DropDown/Menu/Menu" +
        "Section/Controls/ColorPicker", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Ri" +
        "bbon/ContextualTabs/ContextualGroup/Tab/Groups/Group/Controls/FlyoutAnchor/Menu" +
        "/MenuSection/Controls/ColorPicker", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Ri" +
        "bbon/ContextualTabs/ContextualGroup/Tab/Groups/Group/Controls/MRUSplitButton/Men" +
        "u/MenuSection/Controls/ColorPicker", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Ri" +
        "bbon/ContextualTabs/ContextualGroup/Tab/Groups/Group/Controls/SplitButton/Menu/M" +
        "enuSection/Controls/ColorPicker", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Ri" +
        "bbon/Tabs/Tab/Groups/Group/Controls/ComboBox/Menu/MenuSection/Controls/ColorPick" +
        "er", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Ri" +
        "bbon/Tabs/Tab/Groups/Group/Controls/DropDown/Menu/MenuSection/Controls/ColorPick" +
        "er", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Ri" +
        "bbon/Tabs/Tab/Groups/Group/Controls/FlyoutAnchor/Menu/MenuSection/Controls/Color" +
        "Picker", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Ri" +
        "bbon/Tabs/Tab/Groups/Group/Controls/MRUSplitButton/Menu/MenuSection/Controls/Col" +
        "orPicker", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Ri" +
        "bbon/Tabs/Tab/Groups/Group/Controls/SplitButton/Menu/MenuSection/Controls/ColorP" +
        "icker", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/QA" +
        "T/Controls/ComboBox/Menu/MenuSection/Controls/ColorPicker", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/QA" +
        "T/Controls/DropDown/Menu/MenuSection/Controls/ColorPicker", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/QA" +
        "T/Controls/FlyoutAnchor/Menu/MenuSection/Controls/ColorPicker", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/QA" +
        "T/Controls/MRUSplitButton/Menu/MenuSection/Controls/ColorPicker", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/QA" +
        "T/Controls/SplitButton/Menu/MenuSection/Controls/ColorPicker", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Ta" +
        "b/Groups/Group/Controls/ComboBox/Menu/MenuSection/Controls/ColorPicker", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Ta" +
        "b/Groups/Group/Controls/DropDown/Menu/MenuSection/Controls/ColorPicker", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Ta" +
        "b/Groups/Group/Controls/FlyoutAnchor/Menu/MenuSection/Controls/ColorPicker", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Ta" +
        "b/Groups/Group/Controls/MRUSplitButton/Menu/MenuSection/Controls/ColorPicker", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Ta" +
        "b/Groups/Group/Controls/SplitButton/Menu/MenuSection/Controls/ColorPicker", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Ta" +
        "bs/Tab/Groups/Group/Controls/ComboBox/Menu/MenuSection/Controls/ColorPicker", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Ta" +
        "bs/Tab/Groups/Group/Controls/DropDown/Menu/MenuSection/Controls/ColorPicker", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Ta" +
        "bs/Tab/Groups/Group/Controls/FlyoutAnchor/Menu/MenuSection/Controls/ColorPicker", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Ta" +
        "bs/Tab/Groups/Group/Controls/MRUSplitButton/Menu/MenuSection/Controls/ColorPicker", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Ta" +
        "bs/Tab/Groups/Group/Controls/SplitButton/Menu/MenuSection/Controls/ColorPicker", Namespace="http://schemas.microsoft.com/sharepoint/")]
    public class AppWebColorPickerType {
        private AppWebColorStyleType[] colorsField;
        
        private string commandField;
        
        private string commandPreviewField;
        
        private string commandRevertField;
        
        private string idField;
        
        private string queryCommandField;
        
        private string sequenceField;
        
        private string templateAliasField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("Color", IsNullable=false)]
        public AppWebColorStyleType[] Colors {
            get {
                return this.colorsField;
            }
            set {
                this.colorsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Command {
            get {
                return this.commandField;
            }
            set {
                this.commandField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CommandPreview {
            get {
                return this.commandPreviewField;
            }
            set {
                this.commandPreviewField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CommandRevert {
            get {
                return this.commandRevertField;
            }
            set {
                this.commandRevertField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string QueryCommand {
            get {
                return this.queryCommandField;
            }
            set {
                this.queryCommandField = value;
            }
        }
        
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
