#pragma warning disable 1591

namespace OBNOZO.Sdk.Model
{
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.Xml.Schema;
    using System.ComponentModel;
    using System;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://schemas.microsoft.com/sharepoint/")]
    [XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/ComboBox" +
        "/Menu/MenuSection/Controls/InsertTable", Namespace = "http://schemas.microsoft.com/sharepoint/")]
    [XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/ContextualGroup/Tab/Groups/Group/Controls/ComboBox" +
        "/Menu/MenuSection/Controls/InsertTable", Namespace = "http://schemas.microsoft.com/sharepoint/")]
    [XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/ContextualGroup/Tab/Groups/Group/Controls/DropDown/" +
        "Menu/MenuSection/Controls/InsertTable", Namespace = "http://schemas.microsoft.com/sharepoint/")]
    [XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/ContextualGroup/Tab/Groups/Group/Controls/FlyoutAn" +
        "chor/Menu/MenuSection/Controls/InsertTable", Namespace = "http://schemas.microsoft.com/sharepoint/")]
    [XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/ContextualGroup/Tab/Groups/Group/Controls/MRUSplit" +
        "Button/Menu/MenuSection/Controls/InsertTable", Namespace = "http://schemas.microsoft.com/sharepoint/")]
    [XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/ContextualGroup/Tab/Groups/Group/Controls/SplitBut" +
        "ton/Menu/MenuSection/Controls/InsertTable", Namespace = "http://schemas.microsoft.com/sharepoint/")]
    [XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/ContextualTabs/ContextualGroup/Tab/Groups/Group/Co" +
        "ntrols/ComboBox/Menu/MenuSection/Controls/InsertTable", Namespace = "http://schemas.microsoft.com/sharepoint/")]
    [XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/ContextualTabs/ContextualGroup/Tab/Groups/Group/Co" +
        "ntrols/DropDown/Menu/MenuSection/Controls/InsertTable", Namespace = "http://schemas.microsoft.com/sharepoint/")]
    [XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/ContextualTabs/ContextualGroup/Tab/Groups/Group/Co" +
        "ntrols/FlyoutAnchor/Menu/MenuSection/Controls/InsertTable", Namespace = "http://schemas.microsoft.com/sharepoint/")]
    [XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/ContextualTabs/ContextualGroup/Tab/Groups/Group/Co" +
        "ntrols/MRUSplitButton/Menu/MenuSection/Controls/InsertTable", Namespace = "http://schemas.microsoft.com/sharepoint/")]
    [XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/ContextualTabs/ContextualGroup/Tab/Groups/Group/Co" +
        "ntrols/SplitButton/Menu/MenuSection/Controls/InsertTable", Namespace = "http://schemas.microsoft.com/sharepoint/")]
    [XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Controls/ComboBox/Menu/MenuSection/Controls/Inser" +
        "tTable", Namespace = "http://schemas.microsoft.com/sharepoint/")]
    [XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Controls/DropDown/Menu/MenuSection/Controls/Inser" +
        "tTable", Namespace = "http://schemas.microsoft.com/sharepoint/")]
    [XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Controls/FlyoutAnchor/Menu/MenuSection/Controls/In" +
        "sertTable", Namespace = "http://schemas.microsoft.com/sharepoint/")]
    [XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Controls/MRUSplitButton/Menu/MenuSection/Control" +
        "s/InsertTable", Namespace = "http://schemas.microsoft.com/sharepoint/")]
    [XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Controls/SplitButton/Menu/MenuSection/Controls/In" +
        "sertTable", Namespace = "http://schemas.microsoft.com/sharepoint/")]
    [XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/DropDown/Menu/MenuSection/Controls/InsertTable", Namespace = "http://schemas.microsoft.com/sharepoint/")]
    [XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/FlyoutAnchor/Menu/MenuSection/Controls/InsertTable", Namespace = "http://schemas.microsoft.com/sharepoint/")]
    [XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Group/Controls/ComboBox/Menu/MenuSection/Controls/" +
        "InsertTable", Namespace = "http://schemas.microsoft.com/sharepoint/")]
    [XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Group/Controls/DropDown/Menu/MenuSection/Controls/" +
        "InsertTable", Namespace = "http://schemas.microsoft.com/sharepoint/")]
    [XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Group/Controls/FlyoutAnchor/Menu/MenuSection/Cont" +
        "rols/InsertTable", Namespace = "http://schemas.microsoft.com/sharepoint/")]
    [XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Group/Controls/MRUSplitButton/Menu/MenuSection/Co" +
        "ntrols/InsertTable", Namespace = "http://schemas.microsoft.com/sharepoint/")]
    [XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Group/Controls/SplitButton/Menu/MenuSection/Contr" +
        "ols/InsertTable", Namespace = "http://schemas.microsoft.com/sharepoint/")]
    [XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Groups/Group/Controls/ComboBox/Menu/MenuSection/Co" +
        "ntrols/InsertTable", Namespace = "http://schemas.microsoft.com/sharepoint/")]
    [XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Groups/Group/Controls/DropDown/Menu/MenuSection/Con" +
        "trols/InsertTable", Namespace = "http://schemas.microsoft.com/sharepoint/")]
    [XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Groups/Group/Controls/FlyoutAnchor/Menu/MenuSecti" +
        "on/Controls/InsertTable", Namespace = "http://schemas.microsoft.com/sharepoint/")]
    [XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Groups/Group/Controls/MRUSplitButton/Menu/MenuSect" +
        "ion/Controls/InsertTable", Namespace = "http://schemas.microsoft.com/sharepoint/")]
    [XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Groups/Group/Controls/SplitButton/Menu/MenuSection" +
        "/Controls/InsertTable", Namespace = "http://schemas.microsoft.com/sharepoint/")]
    [XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/InsertTable", Namespace = "http://schemas.microsoft.com/sharepoint/")]
    [XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Menu/MenuSection/Controls/InsertTable", Namespace = "http://schemas.microsoft.com/sharepoint/")]
    [XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/MenuSection/Controls/InsertTable", Namespace = "http://schemas.microsoft.com/sharepoint/")]
    [XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/MRUSplitButton/Menu/MenuSection/Controls/InsertTabl" +
        "e", Namespace = "http://schemas.microsoft.com/sharepoint/")]
    [XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/QAT/Controls/ComboBox/Menu/MenuSection/Controls/In" +
        "sertTable", Namespace = "http://schemas.microsoft.com/sharepoint/")]
    [XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/QAT/Controls/DropDown/Menu/MenuSection/Controls/In" +
        "sertTable", Namespace = "http://schemas.microsoft.com/sharepoint/")]
    [XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/QAT/Controls/FlyoutAnchor/Menu/MenuSection/Control" +
        "s/InsertTable", Namespace = "http://schemas.microsoft.com/sharepoint/")]
    [XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/QAT/Controls/MRUSplitButton/Menu/MenuSection/Cont" +
        "rols/InsertTable", Namespace = "http://schemas.microsoft.com/sharepoint/")]
    [XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/QAT/Controls/SplitButton/Menu/MenuSection/Control" +
        "s/InsertTable", Namespace = "http://schemas.microsoft.com/sharepoint/")]
    [XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Ribbon/ContextualTabs/ContextualGroup/Tab/Groups/G" +
        "roup/Controls/ComboBox/Menu/MenuSection/Controls/InsertTable", Namespace = "http://schemas.microsoft.com/sharepoint/")]
    [XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Ribbon/ContextualTabs/ContextualGroup/Tab/Groups/G" +
        "roup/Controls/DropDown/Menu/MenuSection/Controls/InsertTable", Namespace = "http://schemas.microsoft.com/sharepoint/")]
    [XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Ribbon/ContextualTabs/ContextualGroup/Tab/Groups/G" +
        "roup/Controls/FlyoutAnchor/Menu/MenuSection/Controls/InsertTable", Namespace = "http://schemas.microsoft.com/sharepoint/")]
    [XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Ribbon/ContextualTabs/ContextualGroup/Tab/Groups/G" +
        "roup/Controls/MRUSplitButton/Menu/MenuSection/Controls/InsertTable", Namespace = "http://schemas.microsoft.com/sharepoint/")]
    [XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Ribbon/ContextualTabs/ContextualGroup/Tab/Groups/G" +
        "roup/Controls/SplitButton/Menu/MenuSection/Controls/InsertTable", Namespace = "http://schemas.microsoft.com/sharepoint/")]
    [XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Ribbon/Tabs/Tab/Groups/Group/Controls/ComboBox/Me" +
        "nu/MenuSection/Controls/InsertTable", Namespace = "http://schemas.microsoft.com/sharepoint/")]
    [XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Ribbon/Tabs/Tab/Groups/Group/Controls/DropDown/M" +
        "enu/MenuSection/Controls/InsertTable", Namespace = "http://schemas.microsoft.com/sharepoint/")]
    [XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Ribbon/Tabs/Tab/Groups/Group/Controls/FlyoutAnch" +
        "or/Menu/MenuSection/Controls/InsertTable", Namespace = "http://schemas.microsoft.com/sharepoint/")]
    [XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Ribbon/Tabs/Tab/Groups/Group/Controls/MRUSplitBut" +
        "ton/Menu/MenuSection/Controls/InsertTable", Namespace = "http://schemas.microsoft.com/sharepoint/")]
    [XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Ribbon/Tabs/Tab/Groups/Group/Controls/SplitButton" +
        "/Menu/MenuSection/Controls/InsertTable", Namespace = "http://schemas.microsoft.com/sharepoint/")]
    [XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/SplitButton/Menu/MenuSection/Controls/InsertTable", Namespace = "http://schemas.microsoft.com/sharepoint/")]
    [XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Tab/Groups/Group/Controls/ComboBox/Menu/MenuSecti" +
        "on/Controls/InsertTable", Namespace = "http://schemas.microsoft.com/sharepoint/")]
    [XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Tab/Groups/Group/Controls/DropDown/Menu/MenuSecti" +
        "on/Controls/InsertTable", Namespace = "http://schemas.microsoft.com/sharepoint/")]
    [XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Tab/Groups/Group/Controls/FlyoutAnchor/Menu/MenuS" +
        "ection/Controls/InsertTable", Namespace = "http://schemas.microsoft.com/sharepoint/")]
    [XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Tab/Groups/Group/Controls/MRUSplitButton/Menu/Menu" +
        "Section/Controls/InsertTable", Namespace = "http://schemas.microsoft.com/sharepoint/")]
    [XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Tab/Groups/Group/Controls/SplitButton/Menu/MenuSe" +
        "ction/Controls/InsertTable", Namespace = "http://schemas.microsoft.com/sharepoint/")]
    [XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Tabs/Tab/Groups/Group/Controls/ComboBox/Menu/MenuS" +
        "ection/Controls/InsertTable", Namespace = "http://schemas.microsoft.com/sharepoint/")]
    [XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Tabs/Tab/Groups/Group/Controls/DropDown/Menu/MenuS" +
        "ection/Controls/InsertTable", Namespace = "http://schemas.microsoft.com/sharepoint/")]
    [XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Tabs/Tab/Groups/Group/Controls/FlyoutAnchor/Menu/M" +
        "enuSection/Controls/InsertTable", Namespace = "http://schemas.microsoft.com/sharepoint/")]
    [XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Tabs/Tab/Groups/Group/Controls/MRUSplitButton/Menu" +
        "/MenuSection/Controls/InsertTable", Namespace = "http://schemas.microsoft.com/sharepoint/")]
    [XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Tabs/Tab/Groups/Group/Controls/SplitButton/Menu/Me" +
        "nuSection/Controls/InsertTable", Namespace = "http://schemas.microsoft.com/sharepoint/")]
    [SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/ff458387.aspx", Title = "InsertTable Element")]
    public class InsertTableType
    {
        private string altField;

        private string commandField;

        private CommandTypeType commandTypeField;

        private bool commandTypeFieldSpecified;

        private string commandPreviewField;

        private string commandRevertField;

        private string idField;

        private string menuSectionInitialTitleField;

        private string menuSectionTitleField;

        private string sequenceField;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Alt
        {
            get
            {
                return this.altField;
            }
            set
            {
                this.altField = value;
            }
        }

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

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public CommandTypeType CommandType
        {
            get
            {
                return this.commandTypeField;
            }
            set
            {
                this.commandTypeField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CommandTypeSpecified
        {
            get
            {
                return this.commandTypeFieldSpecified;
            }
            set
            {
                this.commandTypeFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CommandPreview
        {
            get
            {
                return this.commandPreviewField;
            }
            set
            {
                this.commandPreviewField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CommandRevert
        {
            get
            {
                return this.commandRevertField;
            }
            set
            {
                this.commandRevertField = value;
            }
        }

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

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string MenuSectionInitialTitle
        {
            get
            {
                return this.menuSectionInitialTitleField;
            }
            set
            {
                this.menuSectionInitialTitleField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string MenuSectionTitle
        {
            get
            {
                return this.menuSectionTitleField;
            }
            set
            {
                this.menuSectionTitleField = value;
            }
        }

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
    }
}

#pragma warning restore 1591
