/*
 * Holds one ribbon SplitButton read from a custom action's command UI definition: a nested Menu
 * child element plus a long list of attributes for commands, images, label, dynamic menu
 * population and tooltip text. Every property is a direct field accessor, so XmlSerializer's
 * mapping alone decides what is read and written. Three bool attributes carry DefaultValue(false)
 * and are set false in the constructor, which lets the serializer leave them out while false;
 * CommandType, an enum, uses a Specified flag instead. Image offsets and Sequence keep their
 * schema integer types as unparsed strings.
 */
namespace OBNOZO.Sdk.Model.Apps {
    using System.Xml.Serialization;
    using System;
    using OBNOZO.Sdk;

    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Group/" +
        "Controls/SplitButton", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Groups" +
        "/Group/Controls/SplitButton", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Tabs/T" +
        "ab/Groups/Group/Controls/SplitButton", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/QAT/Co" +
        "ntrols/SplitButton", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Contex" +
        "tualGroup/Tab/Groups/Group/Controls/SplitButton", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Ribbon" +
        "/ContextualTabs/ContextualGroup/Tab/Groups/Group/Controls/SplitButton", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Ribbon" +
        "/Tabs/Tab/Groups/Group/Controls/SplitButton", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Split" +
        "Button", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XmlType(Namespace="http://schemas.microsoft.com/sharepoint/HostWeb")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Tab/Gr" +
        "oups/Group/Controls/SplitButton", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Contex" +
        "tualTabs/ContextualGroup/Tab/Groups/Group/Controls/SplitButton", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Contro" +
        "ls/SplitButton", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [Serializable()]
    [SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/ff458392.aspx", Title="SplitButton Element")]
    public class HostWebSplitButtonType {

        // A child element, written under the property's own name, Menu, because no XmlElement name
        // is given. It stays null unless a Menu element is read or the property is set, so callers
        // must check it before walking into the menu.
        private HostWebMenuType menuField;

        private string altField;

        // One of three flags whose attribute default is false; the constructor comment explains
        // why the field's start value and that attribute must match.
        private bool cacheMenuVersionsField;

        private string commandField;

        // CommandMenuOpen and CommandMenuClose are separate attributes from Command and
        // MenuCommand; each is plain text with no check that it names a defined command.
        private string commandMenuOpenField;

        private string commandMenuCloseField;

        // An enum, so an unset value reads as the enum's zero value rather than as missing;
        // commandTypeFieldSpecified records whether the attribute was actually present.
        private HostWebCommandTypeType commandTypeField;

        // The serializer finds this through the CommandTypeSpecified name. It becomes true after a
        // CommandType attribute is read, and CommandType is written only while it is true, so set
        // both when building an instance.
        private bool commandTypeFieldSpecified;

        // No uniqueness check is made on Id here; duplicates are left for callers to detect.
        private string idField;

        private string image32by32Field;

        private string image32by32ClassField;

        // The image offsets for both image sizes use nonPositiveInteger, so valid values are 0 or
        // negative, for example "-64". They are kept as text and not checked here.
        private string image32by32LeftField;

        private string image32by32TopField;

        private string image16by16Field;

        private string image16by16ClassField;

        private string image16by16LeftField;

        private string image16by16TopField;

        private string labelTextField;

        private string menuAltField;

        private string menuCommandField;

        // Like cacheMenuVersionsField, this defaults to false and is left out of the XML while
        // false.
        private bool populateDynamicallyField;

        private string populateQueryCommandField;

        private bool populateOnlyOnceField;

        // QueryCommand, Command and PopulateQueryCommand are independent strings; setting one does
        // not affect the others.
        private string queryCommandField;

        // An ordering key held as text, so string comparison misorders it: "100" sorts before
        // "20". Parse it before sorting.
        private string sequenceField;

        private string templateAliasField;

        // The tooltip image offsets follow the same nonPositiveInteger rule as the button image
        // offsets above.
        private string toolTipImage32by32Field;

        private string toolTipImage32by32ClassField;

        private string toolTipImage32by32LeftField;

        private string toolTipImage32by32TopField;

        private string toolTipTitleField;

        private string toolTipDescriptionField;

        private string toolTipHelpKeyWordField;

        private string toolTipSelectedItemTitleField;

        private string toolTipShortcutKeyField;
        
        // Setting these three fields to false keeps them equal to their DefaultValue(false)
        // attributes. The serializer omits a bool attribute whose value equals its DefaultValue
        // and leaves the field untouched when the attribute is absent on reading, so the
        // constructor value is what a missing attribute means. If an attribute default were
        // changed to true without changing this, a button written with true would be omitted on
        // writing and read back as false.
        public HostWebSplitButtonType() {
            this.cacheMenuVersionsField = false;
            this.populateDynamicallyField = false;
            this.populateOnlyOnceField = false;
        }

        /// <remarks/>
        public HostWebMenuType Menu {
            get {
                return this.menuField;
            }
            set {
                // Stores the reference, not a copy, so later edits to that HostWebMenuType show
                // through this button.
                this.menuField = value;
            }
        }

        /// <remarks/>
        [XmlAttribute()]
        public string Alt {
            get {
                return this.altField;
            }
            set {
                this.altField = value;
            }
        }

        /// <remarks/>
        [XmlAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool CacheMenuVersions {
            get {
                return this.cacheMenuVersionsField;
            }
            set {
                this.cacheMenuVersionsField = value;
            }
        }

        /// <remarks/>
        [XmlAttribute()]
        public string Command {
            get {
                return this.commandField;
            }
            set {
                this.commandField = value;
            }
        }

        /// <remarks/>
        [XmlAttribute()]
        public string CommandMenuOpen {
            get {
                return this.commandMenuOpenField;
            }
            set {
                this.commandMenuOpenField = value;
            }
        }

        /// <remarks/>
        [XmlAttribute()]
        public string CommandMenuClose {
            get {
                return this.commandMenuCloseField;
            }
            set {
                this.commandMenuCloseField = value;
            }
        }

        /// <remarks/>
        [XmlAttribute()]
        public HostWebCommandTypeType CommandType {
            get {
                return this.commandTypeField;
            }
            set {
                // Setting CommandType alone leaves CommandTypeSpecified false, so the value is
                // still not written out.
                this.commandTypeField = value;
            }
        }

        /// <remarks/>
        [XmlIgnore()]
        public bool CommandTypeSpecified {
            get {
                return this.commandTypeFieldSpecified;
            }
            set {
                this.commandTypeFieldSpecified = value;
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
        public string Image32by32 {
            get {
                return this.image32by32Field;
            }
            set {
                this.image32by32Field = value;
            }
        }

        /// <remarks/>
        [XmlAttribute()]
        public string Image32by32Class {
            get {
                return this.image32by32ClassField;
            }
            set {
                this.image32by32ClassField = value;
            }
        }

        /// <remarks/>
        [XmlAttribute(DataType="nonPositiveInteger")]
        public string Image32by32Left {
            get {
                return this.image32by32LeftField;
            }
            set {
                this.image32by32LeftField = value;
            }
        }

        /// <remarks/>
        [XmlAttribute(DataType="nonPositiveInteger")]
        public string Image32by32Top {
            get {
                return this.image32by32TopField;
            }
            set {
                this.image32by32TopField = value;
            }
        }

        /// <remarks/>
        [XmlAttribute()]
        public string Image16by16 {
            get {
                return this.image16by16Field;
            }
            set {
                this.image16by16Field = value;
            }
        }

        /// <remarks/>
        [XmlAttribute()]
        public string Image16by16Class {
            get {
                return this.image16by16ClassField;
            }
            set {
                this.image16by16ClassField = value;
            }
        }

        /// <remarks/>
        [XmlAttribute(DataType="nonPositiveInteger")]
        public string Image16by16Left {
            get {
                return this.image16by16LeftField;
            }
            set {
                this.image16by16LeftField = value;
            }
        }

        /// <remarks/>
        [XmlAttribute(DataType="nonPositiveInteger")]
        public string Image16by16Top {
            get {
                return this.image16by16TopField;
            }
            set {
                this.image16by16TopField = value;
            }
        }

        /// <remarks/>
        [XmlAttribute()]
        public string LabelText {
            get {
                return this.labelTextField;
            }
            set {
                this.labelTextField = value;
            }
        }

        /// <remarks/>
        [XmlAttribute()]
        public string MenuAlt {
            get {
                return this.menuAltField;
            }
            set {
                this.menuAltField = value;
            }
        }

        /// <remarks/>
        [XmlAttribute()]
        public string MenuCommand {
            get {
                return this.menuCommandField;
            }
            set {
                this.menuCommandField = value;
            }
        }

        /// <remarks/>
        [XmlAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool PopulateDynamically {
            get {
                return this.populateDynamicallyField;
            }
            set {
                this.populateDynamicallyField = value;
            }
        }

        /// <remarks/>
        [XmlAttribute()]
        public string PopulateQueryCommand {
            get {
                return this.populateQueryCommandField;
            }
            set {
                this.populateQueryCommandField = value;
            }
        }

        /// <remarks/>
        [XmlAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool PopulateOnlyOnce {
            get {
                return this.populateOnlyOnceField;
            }
            set {
                this.populateOnlyOnceField = value;
            }
        }

        /// <remarks/>
        [XmlAttribute()]
        public string QueryCommand {
            get {
                return this.queryCommandField;
            }
            set {
                this.queryCommandField = value;
            }
        }

        /// <remarks/>
        [XmlAttribute(DataType="integer")]
        public string Sequence {
            get {
                return this.sequenceField;
            }
            set {
                this.sequenceField = value;
            }
        }

        /// <remarks/>
        [XmlAttribute()]
        public string TemplateAlias {
            get {
                return this.templateAliasField;
            }
            set {
                this.templateAliasField = value;
            }
        }

        /// <remarks/>
        [XmlAttribute()]
        public string ToolTipImage32by32 {
            get {
                return this.toolTipImage32by32Field;
            }
            set {
                this.toolTipImage32by32Field = value;
            }
        }

        /// <remarks/>
        [XmlAttribute()]
        public string ToolTipImage32by32Class {
            get {
                return this.toolTipImage32by32ClassField;
            }
            set {
                this.toolTipImage32by32ClassField = value;
            }
        }

        /// <remarks/>
        [XmlAttribute(DataType="nonPositiveInteger")]
        public string ToolTipImage32by32Left {
            get {
                return this.toolTipImage32by32LeftField;
            }
            set {
                this.toolTipImage32by32LeftField = value;
            }
        }

        /// <remarks/>
        [XmlAttribute(DataType="nonPositiveInteger")]
        public string ToolTipImage32by32Top {
            get {
                return this.toolTipImage32by32TopField;
            }
            set {
                this.toolTipImage32by32TopField = value;
            }
        }

        /// <remarks/>
        [XmlAttribute()]
        public string ToolTipTitle {
            get {
                return this.toolTipTitleField;
            }
            set {
                this.toolTipTitleField = value;
            }
        }

        /// <remarks/>
        [XmlAttribute()]
        public string ToolTipDescription {
            get {
                return this.toolTipDescriptionField;
            }
            set {
                this.toolTipDescriptionField = value;
            }
        }

        /// <remarks/>
        [XmlAttribute()]
        public string ToolTipHelpKeyWord {
            get {
                return this.toolTipHelpKeyWordField;
            }
            set {
                this.toolTipHelpKeyWordField = value;
            }
        }

        /// <remarks/>
        [XmlAttribute()]
        public string ToolTipSelectedItemTitle {
            get {
                return this.toolTipSelectedItemTitleField;
            }
            set {
                this.toolTipSelectedItemTitleField = value;
            }
        }

        /// <remarks/>
        [XmlAttribute()]
        public string ToolTipShortcutKey {
            get {
                return this.toolTipShortcutKeyField;
            }
            set {
                this.toolTipShortcutKeyField = value;
            }
        }
    }
}
