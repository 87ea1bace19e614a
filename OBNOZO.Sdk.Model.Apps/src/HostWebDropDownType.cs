namespace OBNOZO.Sdk.Model.Apps
{
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [System.Xml.Serialization.XmlType(Namespace="http://schemas.microsoft.com/sharepoint/HostWeb")]
    [OBNOZO.Sdk.XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefin" +
        "ition/Controls/DropDown", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefin" +
        "ition/Group/Controls/DropDown", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefin" +
        "ition/Ribbon/Tabs/Tab/Groups/Group/Controls/DropDown", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefin" +
        "ition/Groups/Group/Controls/DropDown", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefin" +
        "ition/Tabs/Tab/Groups/Group/Controls/DropDown", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefin" +
        "ition/DropDown", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefin" +
        "ition/ContextualGroup/Tab/Groups/Group/Controls/DropDown", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefin" +
        "ition/Ribbon/ContextualTabs/ContextualGroup/Tab/Groups/Group/Controls/DropDown", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefin" +
        "ition/Tab/Groups/Group/Controls/DropDown", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefin" +
        "ition/ContextualTabs/ContextualGroup/Tab/Groups/Group/Controls/DropDown", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefin" +
        "ition/QAT/Controls/DropDown", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/ff458462.aspx", Title="DropDown Element")]
    public class HostWebDropDownType {
        
        private HostWebMenuType menuField;
        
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
        
        private HostWebDisplayModeType selectedItemDisplayModeField;
        
        private bool selectedItemDisplayModeFieldSpecified;
        
        public HostWebDropDownType() {
            this.cacheMenuVersionsField = false;
            this.populateDynamicallyField = false;
            this.populateOnlyOnceField = false;
        }
        
        public HostWebMenuType Menu {
            get {
                return this.menuField;
            }
            set {
                this.menuField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string AltArrow {
            get {
                return this.altArrowField;
            }
            set {
                this.altArrowField = value;
            }
        }
        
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
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool CacheMenuVersions {
            get {
                return this.cacheMenuVersionsField;
            }
            set {
                this.cacheMenuVersionsField = value;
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
        public string CommandMenuOpen {
            get {
                return this.commandMenuOpenField;
            }
            set {
                this.commandMenuOpenField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CommandMenuClose {
            get {
                return this.commandMenuCloseField;
            }
            set {
                this.commandMenuCloseField = value;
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
        public string CommandPreviewRevert {
            get {
                return this.commandPreviewRevertField;
            }
            set {
                this.commandPreviewRevertField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string InitialItem {
            get {
                return this.initialItemField;
            }
            set {
                this.initialItemField = value;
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
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool PopulateDynamically {
            get {
                return this.populateDynamicallyField;
            }
            set {
                this.populateDynamicallyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string PopulateQueryCommand {
            get {
                return this.populateQueryCommandField;
            }
            set {
                this.populateQueryCommandField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool PopulateOnlyOnce {
            get {
                return this.populateOnlyOnceField;
            }
            set {
                this.populateOnlyOnceField = value;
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
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ToolTipSelectedItemTitle {
            get {
                return this.toolTipSelectedItemTitleField;
            }
            set {
                this.toolTipSelectedItemTitleField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Width {
            get {
                return this.widthField;
            }
            set {
                this.widthField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public HostWebDisplayModeType SelectedItemDisplayMode {
            get {
                return this.selectedItemDisplayModeField;
            }
            set {
                this.selectedItemDisplayModeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SelectedItemDisplayModeSpecified {
            get {
                return this.selectedItemDisplayModeFieldSpecified;
            }
            set {
                this.selectedItemDisplayModeFieldSpecified = value;
            }
        }
    }
    
}
