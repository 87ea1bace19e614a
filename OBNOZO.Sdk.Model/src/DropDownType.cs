namespace OBNOZO.Sdk.Model
{
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Xml.Serialization;



    /// <summary>
    /// Represents the "DropDownType" complex type.
    /// </summary>
    [Serializable()]
    [GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [DebuggerStepThrough()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/ContextualGroup/Tab/Groups/Group/Controls/DropDown", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/ContextualTabs/ContextualGroup/Tab/Groups/Group/Controls/DropDown", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Controls/DropDown", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/DropDown", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Group/Controls/DropDown", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Groups/Group/Controls/DropDown", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/QAT/Controls/DropDown", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Ribbon/ContextualTabs/ContextualGroup/Tab/Groups/Group/Controls/DropDown", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Ribbon/Tabs/Tab/Groups/Group/Controls/DropDown", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Tab/Groups/Group/Controls/DropDown", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Tabs/Tab/Groups/Group/Controls/DropDown", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/ff458462.aspx", Title="DropDown Element")]
    public class DropDownType
    {
        
        private MenuType menuField;
        
        private string altArrowField;
        
        private string altField;
        
        private bool cacheMenuVersionsField;
        
        private string commandField;
        
        private string commandMenuOpenField;
        
        private string commandMenuCloseField;
        
        private string commandPreviewField;
        
        private string commandPreviewRevertField;
        
        private string initialItemField;
        
        private string idField;
        
        private bool populateDynamicallyField;
        
        private string populateQueryCommandField;
        
        private bool populateOnlyOnceField;
        
        private string queryCommandField;
        
        private string sequenceField;

        private string templateAliasField;
        
        private string toolTipImage32by32Field;
        
        private string toolTipImage32by32ClassField;
        
        private string toolTipImage32by32LeftField;
        
        private string toolTipImage32by32TopField;
        
        private string toolTipTitleField;
        
        private string toolTipDescriptionField;
        
        private string toolTipHelpKeyWordField;
        
        private string toolTipShortcutKeyField;
        
        private string toolTipSelectedItemTitleField;
        
        private string widthField;
        
        private DisplayModeType selectedItemDisplayModeField;
        
        private bool selectedItemDisplayModeFieldSpecified;
        
        public DropDownType()
        {
            this.cacheMenuVersionsField = false;
            this.populateDynamicallyField = false;
            this.populateOnlyOnceField = false;
        }
        
        public MenuType Menu
        {
            get
            {
                return this.menuField;
            }
            set
            {
                this.menuField = value;
            }
        }
        
        [XmlAttributeAttribute()]
        public string AltArrow
        {
            get
            {
                return this.altArrowField;
            }
            set
            {
                this.altArrowField = value;
            }
        }
        
        [XmlAttributeAttribute()]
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
        
        [XmlAttributeAttribute()]
        [DefaultValueAttribute(false)]
        public bool CacheMenuVersions
        {
            get
            {
                return this.cacheMenuVersionsField;
            }
            set
            {
                this.cacheMenuVersionsField = value;
            }
        }
        
        [XmlAttributeAttribute()]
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
        
        [XmlAttributeAttribute()]
        public string CommandMenuOpen
        {
            get
            {
                return this.commandMenuOpenField;
            }
            set
            {
                this.commandMenuOpenField = value;
            }
        }
        
        [XmlAttributeAttribute()]
        public string CommandMenuClose
        {
            get
            {
                return this.commandMenuCloseField;
            }
            set
            {
                this.commandMenuCloseField = value;
            }
        }
        
        [XmlAttributeAttribute()]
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
        
        [XmlAttributeAttribute()]
        public string CommandPreviewRevert
        {
            get
            {
                return this.commandPreviewRevertField;
            }
            set
            {
                this.commandPreviewRevertField = value;
            }
        }
        
        [XmlAttributeAttribute()]
        public string InitialItem
        {
            get
            {
                return this.initialItemField;
            }
            set
            {
                this.initialItemField = value;
            }
        }
        
        [XmlAttributeAttribute()]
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
        
        [XmlAttributeAttribute()]
        [DefaultValueAttribute(false)]
        public bool PopulateDynamically
        {
            get
            {
                return this.populateDynamicallyField;
            }
            set
            {
                this.populateDynamicallyField = value;
            }
        }
        
        [XmlAttributeAttribute()]
        public string PopulateQueryCommand
        {
            get
            {
                return this.populateQueryCommandField;
            }
            set
            {
                this.populateQueryCommandField = value;
            }
        }
        
        [XmlAttributeAttribute()]
        [DefaultValueAttribute(false)]
        public bool PopulateOnlyOnce
        {
            get
            {
                return this.populateOnlyOnceField;
            }
            set
            {
                this.populateOnlyOnceField = value;
            }
        }
        
        [XmlAttributeAttribute()]
        public string QueryCommand
        {
            get
            {
                return this.queryCommandField;
            }
            set
            {
                this.queryCommandField = value;
            }
        }
        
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
        
        [XmlAttributeAttribute()]
        public string TemplateAlias
        {
            get
            {
                return this.templateAliasField;
            }
            set
            {
                this.templateAliasField = value;
            }
        }
        
        [XmlAttributeAttribute()]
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
        
        [XmlAttributeAttribute()]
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
        
        [XmlAttributeAttribute(DataType="nonPositiveInteger")]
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
        
        [XmlAttributeAttribute(DataType="nonPositiveInteger")]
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
        
        [XmlAttributeAttribute()]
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
        
        [XmlAttributeAttribute()]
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
        
        [XmlAttributeAttribute()]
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
        
        [XmlAttributeAttribute()]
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
        
        [XmlAttributeAttribute()]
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
        
        [XmlAttributeAttribute()]
        public string Width
        {
            get
            {
                return this.widthField;
            }
            set
            {
                this.widthField = value;
            }
        }
        
        [XmlAttributeAttribute()]
        public DisplayModeType SelectedItemDisplayMode
        {
            get
            {
                return this.selectedItemDisplayModeField;
            }
            set
            {
                this.selectedItemDisplayModeField = value;
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool SelectedItemDisplayModeSpecified
        {
            get
            {
                return this.selectedItemDisplayModeFieldSpecified;
            }
            set
            {
                this.selectedItemDisplayModeFieldSpecified = value;
            }
        }
    }

}
