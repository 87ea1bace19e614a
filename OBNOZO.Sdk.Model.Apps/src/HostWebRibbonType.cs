namespace OBNOZO.Sdk.Model.Apps
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sharepoint/HostWeb")]
    [global::OBNOZO.Sdk.XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Ri" +
        "bbon", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [global::OBNOZO.Sdk.SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/ff458443.aspx", Title="Ribbon Element")]
    public class HostWebRibbonType {
        
        private HostWebTabsType tabsField;
        
        private HostWebContextualTabsType contextualTabsField;
        
        private string cultureField;
        
        private string idField;
        
        private string image32by32GroupPopupDefaultField;
        
        private string image32by32GroupPopupDefaultClassField;
        
        private string image32by32GroupPopupDefaultLeftField;
        
        private string image32by32GroupPopupDefaultTopField;
        
        private string imageDownArrowField;
        
        private string imageDownArrowClassField;
        
        private string imageDownArrowLeftField;
        
        private string imageDownArrowTopField;
        
        private string imageSideArrowField;
        
        private string imageSideArrowClassField;
        
        private string imageSideArrowLeftField;
        
        private string imageSideArrowTopField;
        
        private string imageUpArrowField;
        
        private string imageUpArrowClassField;
        
        private string imageUpArrowLeftField;
        
        private string imageUpArrowTopField;
        
        private string rootEventCommandField;
        
        private string tabSwitchCommandField;
        
        private string preTabSwitchCommandField;
        
        private string preToggleMinimizedCommandField;
        
        private string scaleCommandField;
        
        private string textDirectionField;
        
        private string toolTipFooterTextField;
        
        private string toolTipFooterImage16by16Field;
        
        private string toolTipFooterImage16by16ClassField;
        
        private string toolTipFooterImage16by16LeftField;
        
        private string toolTipFooterImage16by16TopField;
        
        private string toolTipDisabledCommandImage16by16Field;
        
        private string toolTipDisabledCommandImage16by16ClassField;
        
        private string toolTipDisabledCommandImage16by16LeftField;
        
        private string toolTipDisabledCommandImage16by16TopField;
        
        private string toolTipDisabledCommandDescriptionField;
        
        private string toolTipDisabledCommandTitleField;
        
        private string toolTipDisabledCommandHelpKeyField;
        
        private string toolTipHelpCommandField;
        
        private string toolTipSelectedItemTitlePrefixField;
        
        private string shortcutKeyJumpToRibbon_CtrlField;
        
        private string shortcutKeyJumpToRibbon_AltField;
        
        private string shortcutKeyJumpToRibbon_ShiftField;
        
        private string shortcutKeyJumpToRibbon_AccessKeyField;
        
        private string shortcutKeyJumpToFirstControl_CtrlField;
        
        private string shortcutKeyJumpToFirstControl_AltField;
        
        private string shortcutKeyJumpToFirstControl_ShiftField;
        
        private string shortcutKeyJumpToFirstControl_AccessKeyField;
        
        private string aTContextualTabTextField;
        
        private string aTTabPositionTextField;
        
        private string navigationHelpTextField;
        
        private string preDismissTabPopupCommandField;
        
        private string showContextualGroupCommandField;
        
        public HostWebTabsType Tabs {
            get {
                return this.tabsField;
            }
            set {
                this.tabsField = value;
            }
        }
        
        public HostWebContextualTabsType ContextualTabs {
            get {
                return this.contextualTabsField;
            }
            set {
                this.contextualTabsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Culture {
            get {
                return this.cultureField;
            }
            set {
                this.cultureField = value;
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
        public string Image32by32GroupPopupDefault {
            get {
                return this.image32by32GroupPopupDefaultField;
            }
            set {
                this.image32by32GroupPopupDefaultField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Image32by32GroupPopupDefaultClass {
            get {
                return this.image32by32GroupPopupDefaultClassField;
            }
            set {
                this.image32by32GroupPopupDefaultClassField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="nonPositiveInteger")]
        public string Image32by32GroupPopupDefaultLeft {
            get {
                return this.image32by32GroupPopupDefaultLeftField;
            }
            set {
                this.image32by32GroupPopupDefaultLeftField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="nonPositiveInteger")]
        public string Image32by32GroupPopupDefaultTop {
            get {
                return this.image32by32GroupPopupDefaultTopField;
            }
            set {
                this.image32by32GroupPopupDefaultTopField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ImageDownArrow {
            get {
                return this.imageDownArrowField;
            }
            set {
                this.imageDownArrowField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ImageDownArrowClass {
            get {
                return this.imageDownArrowClassField;
            }
            set {
                this.imageDownArrowClassField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="nonPositiveInteger")]
        public string ImageDownArrowLeft {
            get {
                return this.imageDownArrowLeftField;
            }
            set {
                this.imageDownArrowLeftField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="nonPositiveInteger")]
        public string ImageDownArrowTop {
            get {
                return this.imageDownArrowTopField;
            }
            set {
                this.imageDownArrowTopField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ImageSideArrow {
            get {
                return this.imageSideArrowField;
            }
            set {
                this.imageSideArrowField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ImageSideArrowClass {
            get {
                return this.imageSideArrowClassField;
            }
            set {
                this.imageSideArrowClassField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="nonPositiveInteger")]
        public string ImageSideArrowLeft {
            get {
                return this.imageSideArrowLeftField;
            }
            set {
                this.imageSideArrowLeftField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="nonPositiveInteger")]
        public string ImageSideArrowTop {
            get {
                return this.imageSideArrowTopField;
            }
            set {
                this.imageSideArrowTopField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ImageUpArrow {
            get {
                return this.imageUpArrowField;
            }
            set {
                this.imageUpArrowField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ImageUpArrowClass {
            get {
                return this.imageUpArrowClassField;
            }
            set {
                this.imageUpArrowClassField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="nonPositiveInteger")]
        public string ImageUpArrowLeft {
            get {
                return this.imageUpArrowLeftField;
            }
            set {
                this.imageUpArrowLeftField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="nonPositiveInteger")]
        public string ImageUpArrowTop {
            get {
                return this.imageUpArrowTopField;
            }
            set {
                this.imageUpArrowTopField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string RootEventCommand {
            get {
                return this.rootEventCommandField;
            }
            set {
                this.rootEventCommandField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string TabSwitchCommand {
            get {
                return this.tabSwitchCommandField;
            }
            set {
                this.tabSwitchCommandField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string PreTabSwitchCommand {
            get {
                return this.preTabSwitchCommandField;
            }
            set {
                this.preTabSwitchCommandField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string PreToggleMinimizedCommand {
            get {
                return this.preToggleMinimizedCommandField;
            }
            set {
                this.preToggleMinimizedCommandField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ScaleCommand {
            get {
                return this.scaleCommandField;
            }
            set {
                this.scaleCommandField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string TextDirection {
            get {
                return this.textDirectionField;
            }
            set {
                this.textDirectionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ToolTipFooterText {
            get {
                return this.toolTipFooterTextField;
            }
            set {
                this.toolTipFooterTextField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ToolTipFooterImage16by16 {
            get {
                return this.toolTipFooterImage16by16Field;
            }
            set {
                this.toolTipFooterImage16by16Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ToolTipFooterImage16by16Class {
            get {
                return this.toolTipFooterImage16by16ClassField;
            }
            set {
                this.toolTipFooterImage16by16ClassField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="nonPositiveInteger")]
        public string ToolTipFooterImage16by16Left {
            get {
                return this.toolTipFooterImage16by16LeftField;
            }
            set {
                this.toolTipFooterImage16by16LeftField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="nonPositiveInteger")]
        public string ToolTipFooterImage16by16Top {
            get {
                return this.toolTipFooterImage16by16TopField;
            }
            set {
                this.toolTipFooterImage16by16TopField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ToolTipDisabledCommandImage16by16 {
            get {
                return this.toolTipDisabledCommandImage16by16Field;
            }
            set {
                this.toolTipDisabledCommandImage16by16Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ToolTipDisabledCommandImage16by16Class {
            get {
                return this.toolTipDisabledCommandImage16by16ClassField;
            }
            set {
                this.toolTipDisabledCommandImage16by16ClassField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="nonPositiveInteger")]
        public string ToolTipDisabledCommandImage16by16Left {
            get {
                return this.toolTipDisabledCommandImage16by16LeftField;
            }
            set {
                this.toolTipDisabledCommandImage16by16LeftField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="nonPositiveInteger")]
        public string ToolTipDisabledCommandImage16by16Top {
            get {
                return this.toolTipDisabledCommandImage16by16TopField;
            }
            set {
                this.toolTipDisabledCommandImage16by16TopField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ToolTipDisabledCommandDescription {
            get {
                return this.toolTipDisabledCommandDescriptionField;
            }
            set {
                this.toolTipDisabledCommandDescriptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ToolTipDisabledCommandTitle {
            get {
                return this.toolTipDisabledCommandTitleField;
            }
            set {
                this.toolTipDisabledCommandTitleField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ToolTipDisabledCommandHelpKey {
            get {
                return this.toolTipDisabledCommandHelpKeyField;
            }
            set {
                this.toolTipDisabledCommandHelpKeyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ToolTipHelpCommand {
            get {
                return this.toolTipHelpCommandField;
            }
            set {
                this.toolTipHelpCommandField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ToolTipSelectedItemTitlePrefix {
            get {
                return this.toolTipSelectedItemTitlePrefixField;
            }
            set {
                this.toolTipSelectedItemTitlePrefixField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ShortcutKeyJumpToRibbon_Ctrl {
            get {
                return this.shortcutKeyJumpToRibbon_CtrlField;
            }
            set {
                this.shortcutKeyJumpToRibbon_CtrlField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ShortcutKeyJumpToRibbon_Alt {
            get {
                return this.shortcutKeyJumpToRibbon_AltField;
            }
            set {
                this.shortcutKeyJumpToRibbon_AltField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ShortcutKeyJumpToRibbon_Shift {
            get {
                return this.shortcutKeyJumpToRibbon_ShiftField;
            }
            set {
                this.shortcutKeyJumpToRibbon_ShiftField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ShortcutKeyJumpToRibbon_AccessKey {
            get {
                return this.shortcutKeyJumpToRibbon_AccessKeyField;
            }
            set {
                this.shortcutKeyJumpToRibbon_AccessKeyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ShortcutKeyJumpToFirstControl_Ctrl {
            get {
                return this.shortcutKeyJumpToFirstControl_CtrlField;
            }
            set {
                this.shortcutKeyJumpToFirstControl_CtrlField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ShortcutKeyJumpToFirstControl_Alt {
            get {
                return this.shortcutKeyJumpToFirstControl_AltField;
            }
            set {
                this.shortcutKeyJumpToFirstControl_AltField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ShortcutKeyJumpToFirstControl_Shift {
            get {
                return this.shortcutKeyJumpToFirstControl_ShiftField;
            }
            set {
                this.shortcutKeyJumpToFirstControl_ShiftField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ShortcutKeyJumpToFirstControl_AccessKey {
            get {
                return this.shortcutKeyJumpToFirstControl_AccessKeyField;
            }
            set {
                this.shortcutKeyJumpToFirstControl_AccessKeyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ATContextualTabText {
            get {
                return this.aTContextualTabTextField;
            }
            set {
                this.aTContextualTabTextField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ATTabPositionText {
            get {
                return this.aTTabPositionTextField;
            }
            set {
                this.aTTabPositionTextField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string NavigationHelpText {
            get {
                return this.navigationHelpTextField;
            }
            set {
                this.navigationHelpTextField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string PreDismissTabPopupCommand {
            get {
                return this.preDismissTabPopupCommandField;
            }
            set {
                this.preDismissTabPopupCommandField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ShowContextualGroupCommand {
            get {
                return this.showContextualGroupCommandField;
            }
            set {
                this.showContextualGroupCommandField = value;
            }
        }
    }
}
