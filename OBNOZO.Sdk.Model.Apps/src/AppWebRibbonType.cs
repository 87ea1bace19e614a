/*
 * Holds the settings of a ribbon as read from a command UI definition: its Tabs and ContextualTabs
 * children plus a long set of string attributes for images, commands, tooltips, keyboard shortcuts
 * and text. Every member is a plain field behind a property, with no checks or links between them,
 * so each attribute can be null on its own, meaning it was absent in the XML. XmlSerializer reads
 * and writes the object, and null string attributes are left out on write. To add an attribute, a
 * new field and a property marked XmlAttribute are both needed; a property without that mark is
 * treated as a child element.
 */
namespace OBNOZO.Sdk.Model.Apps {
    using System.Xml.Serialization;
    using System;
    using System.Diagnostics;
    
    
    /// <summary>
    /// DebuggerStepThrough makes the debugger step over these accessors, and Serializable lets
    /// binary serialization copy every private field as well.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sharepoint/AppWeb")]
    [global::OBNOZO.Sdk.SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/ff458443.aspx", Title="Ribbon Element")]
    [global::OBNOZO.Sdk.XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Rib" +
        "bon", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [global::System.Serializable()]
    public class AppWebRibbonType {
        
        /// <summary>
        /// The only two non-string members; they map to child elements rather than attributes.
        /// </summary>
        private AppWebTabsType tabsField;
        
        private AppWebContextualTabsType contextualTabsField;
        
        private string cultureField;
        
        private string idField;
        
        /// <summary>
        /// The image fields come in sets of four that belong to one image: the image value, a class
        /// name, and Left and Top numbers.
        /// </summary>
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
        
        /// <summary>
        /// With no XML attribute on it, this property maps to a child element named Tabs in the
        /// type's namespace, and a null value writes no element.
        /// </summary>
        public AppWebTabsType Tabs {
            get {
                return this.tabsField;
            }
            set {
                this.tabsField = value;
            }
        }
        
        /// <summary>
        /// Maps to a ContextualTabs child element in the same way as Tabs; either may be missing
        /// independently of the other.
        /// </summary>
        public AppWebContextualTabsType ContextualTabs {
            get {
                return this.contextualTabsField;
            }
            set {
                this.contextualTabsField = value;
            }
        }
        
        /// <summary>
        /// Culture and Id are stored exactly as written, with nothing here checking their format or
        /// uniqueness.
        /// </summary>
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
        
        /// <summary>
        /// Start of the group popup image set; the down, side and up arrow images and the two 16 by
        /// 16 tooltip images repeat the same four-attribute layout.
        /// </summary>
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
        
        /// <summary>
        /// DataType nonPositiveInteger keeps the value as text but types it in the schema as a
        /// whole number that is zero or negative, such as "0" or "-32"; a value like "5" does not
        /// fit that type, and callers must parse the string before doing any arithmetic.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="nonPositiveInteger")]
        public string Image32by32GroupPopupDefaultLeft {
            get {
                return this.image32by32GroupPopupDefaultLeftField;
            }
            set {
                this.image32by32GroupPopupDefaultLeftField = value;
            }
        }
        
        /// <summary>
        /// Top has the same zero-or-negative typing as Left, so the two are usually changed
        /// together with the image they belong to.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="nonPositiveInteger")]
        public string Image32by32GroupPopupDefaultTop {
            get {
                return this.image32by32GroupPopupDefaultTopField;
            }
            set {
                this.image32by32GroupPopupDefaultTopField = value;
            }
        }
        
        /// <summary>
        /// Down arrow image set, laid out like the group popup image.
        /// </summary>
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
        
        /// <summary>
        /// Again only zero or a negative whole number fits, for example "-16"; the property still
        /// returns the raw string.
        /// </summary>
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
        
        /// <summary>
        /// Side arrow image set, with the same four-attribute layout.
        /// </summary>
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
        
        /// <summary>
        /// Same zero-or-negative rule for the side arrow's Left and Top.
        /// </summary>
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
        
        /// <summary>
        /// Up arrow image set, with the same four-attribute layout.
        /// </summary>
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
        
        /// <summary>
        /// Same zero-or-negative rule for the up arrow's Left and Top.
        /// </summary>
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
        
        /// <summary>
        /// RootEventCommand through ScaleCommand hold command names as plain strings, and this
        /// class does not resolve them to any command definition.
        /// </summary>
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
        
        /// <summary>
        /// TextDirection is a free string; no enumeration restricts its values here.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string TextDirection {
            get {
                return this.textDirectionField;
            }
            set {
                this.textDirectionField = value;
            }
        }
        
        /// <summary>
        /// The tooltip footer has its text plus a 16 by 16 image set in the usual four-attribute
        /// layout.
        /// </summary>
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
        
        /// <summary>
        /// Zero-or-negative typing again for the footer image's Left and Top, such as "-48".
        /// </summary>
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
        
        /// <summary>
        /// The disabled-command tooltip has its own 16 by 16 image set, followed by its
        /// description, title and help key text.
        /// </summary>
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
        
        /// <summary>
        /// Same zero-or-negative rule for this image's Left and Top.
        /// </summary>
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
        
        /// <summary>
        /// ToolTipHelpCommand is a command name like those above, and
        /// ToolTipSelectedItemTitlePrefix is plain text.
        /// </summary>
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
        
        /// <summary>
        /// Shortcut attributes come in two sets of four, one to jump to the ribbon and one to jump
        /// to its first control, each with Ctrl, Alt and Shift settings plus an access key; all
        /// stay strings and nothing here parses them.
        /// </summary>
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
        
        /// <summary>
        /// Second shortcut set, for jumping to the first control; it is independent of the ribbon
        /// set above.
        /// </summary>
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
        
        /// <summary>
        /// ATContextualTabText, ATTabPositionText and NavigationHelpText are written as attributes
        /// named exactly like their properties, AT prefix included, so renaming a property also
        /// renames the XML attribute.
        /// </summary>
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
        
        /// <summary>
        /// The last two command names, kept as strings like the other commands.
        /// </summary>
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
