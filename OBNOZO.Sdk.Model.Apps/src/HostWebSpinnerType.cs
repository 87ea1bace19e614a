/*
 * Holds one ribbon Spinner control read from a custom action's command UI definition, as plain
 * fields behind get/set properties that XmlSerializer fills on reading and writes back out. Each
 * attribute maps to one property, while the AllowedText and Unit child elements land together in
 * Items. Optional bool and decimal attributes each pair with an XmlIgnore'd Specified flag,
 * because a value type cannot tell a missing attribute from one set to false or 0. Integer-typed
 * attributes are kept as text, so nothing here parses or range-checks them, and callers that
 * compare or order values must parse them first.
 */
namespace OBNOZO.Sdk.Model.Apps {
    using System.Xml.Serialization;
    using System;
    using OBNOZO.Sdk;

    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Groups" +
        "/Group/Controls/Spinner", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Contex" +
        "tualGroup/Tab/Groups/Group/Controls/Spinner", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Ribbon" +
        "/ContextualTabs/ContextualGroup/Tab/Groups/Group/Controls/Spinner", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Contex" +
        "tualTabs/ContextualGroup/Tab/Groups/Group/Controls/Spinner", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Contro" +
        "ls/Spinner", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Group/" +
        "Controls/Spinner", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Spinner" +
        "", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Ribbon" +
        "/Tabs/Tab/Groups/Group/Controls/Spinner", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/QAT/Co" +
        "ntrols/Spinner", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Tab/Gr" +
        "oups/Group/Controls/Spinner", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Tabs/T" +
        "ab/Groups/Group/Controls/Spinner", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XmlType(Namespace="http://schemas.microsoft.com/sharepoint/HostWeb")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [Serializable()]
    [SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/ff458442.aspx", Title="Spinner Element")]
    public class HostWebSpinnerType {

        // Mixed child list: the serializer puts each AllowedText element here as a string and each
        // Unit element as a HostWebUnitType, in the order they occur, so readers must test each
        // item's type before using it. It is null on a new instance, so check before iterating.
        private object[] itemsField;

        // The schema type is xs:integer, but the value is held as the raw string, so a number too
        // large for int is kept as written rather than overflowing; callers must parse it before
        // doing arithmetic.
        private string accelerationIntervalField;

        private string altDownArrowField;

        private string altUpArrowField;

        // Stored as plain text; nothing in this class checks that it refers to a defined command.
        private string commandField;

        private string defaultUnitField;

        // Being a value type, this reads 0 both when the attribute is missing and when it says 0;
        // only defaultValueFieldSpecified tells the two apart. For example, DefaultValue="0" gives
        // 0 with the flag true, while no attribute gives 0 with the flag false.
        private decimal defaultValueField;

        // XmlSerializer pairs this with DefaultValue through the Specified name suffix. It is set
        // true when the attribute is read, and on writing DefaultValue is emitted only while this
        // flag is true, so code that builds an instance must set both or the value is dropped.
        private bool defaultValueFieldSpecified;

        // Plain string with no uniqueness check here, so duplicate Ids across controls go
        // undetected by this class.
        private string idField;

        // Defaults to false. Read it together with imeEnabledFieldSpecified, since false alone
        // does not show whether the attribute was present.
        private bool imeEnabledField;

        private bool imeEnabledFieldSpecified;

        // Handled the same way as accelerationIntervalField: a schema integer kept as unparsed
        // text.
        private string multiplierIntervalField;

        private string queryCommandField;

        // This is an ordering key stored as text, so comparing the strings gives the wrong order:
        // "10" sorts before "9". Parse it to a number before sorting controls by it.
        private string sequenceField;

        private string templateAliasField;

        // Like imeEnabledField, this value means something only when textEnabledFieldSpecified is
        // true; otherwise false just means the attribute was absent.
        private bool textEnabledField;

        private bool textEnabledFieldSpecified;

        private string toolTipImage32by32Field;

        private string toolTipImage32by32ClassField;

        // This left offset and the top offset below use the schema type nonPositiveInteger, so
        // valid text is 0 or negative, such as "-32". The setters store whatever they are given
        // without checking the sign.
        private string toolTipImage32by32LeftField;

        private string toolTipImage32by32TopField;

        private string toolTipTitleField;

        private string toolTipDescriptionField;

        private string toolTipHelpKeyWordField;

        private string toolTipShortcutKeyField;

        /// <remarks/>
        [XmlElement("AllowedText", typeof(string))]
        [XmlElement("Unit", typeof(HostWebUnitType))]
        public object[] Items {
            get {
                return this.itemsField;
            }
            set {
                // Stores the caller's array reference as-is, and the getter hands back that same
                // array, so changes made through either are seen by both.
                this.itemsField = value;
            }
        }

        /// <remarks/>
        [XmlAttribute(DataType="integer")]
        public string AccelerationInterval {
            get {
                return this.accelerationIntervalField;
            }
            set {
                this.accelerationIntervalField = value;
            }
        }

        /// <remarks/>
        [XmlAttribute()]
        public string AltDownArrow {
            get {
                return this.altDownArrowField;
            }
            set {
                this.altDownArrowField = value;
            }
        }

        /// <remarks/>
        [XmlAttribute()]
        public string AltUpArrow {
            get {
                return this.altUpArrowField;
            }
            set {
                this.altUpArrowField = value;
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
        public string DefaultUnit {
            get {
                return this.defaultUnitField;
            }
            set {
                this.defaultUnitField = value;
            }
        }

        /// <remarks/>
        [XmlAttribute()]
        public decimal DefaultValue {
            get {
                return this.defaultValueField;
            }
            set {
                // Assigning a value here does not set DefaultValueSpecified; that remains a
                // separate step.
                this.defaultValueField = value;
            }
        }

        /// <remarks/>
        [XmlIgnore()]
        public bool DefaultValueSpecified {
            get {
                return this.defaultValueFieldSpecified;
            }
            set {
                this.defaultValueFieldSpecified = value;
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
        public bool ImeEnabled {
            get {
                return this.imeEnabledField;
            }
            set {
                this.imeEnabledField = value;
            }
        }

        /// <remarks/>
        [XmlIgnore()]
        public bool ImeEnabledSpecified {
            get {
                return this.imeEnabledFieldSpecified;
            }
            set {
                this.imeEnabledFieldSpecified = value;
            }
        }

        /// <remarks/>
        [XmlAttribute(DataType="integer")]
        public string MultiplierInterval {
            get {
                return this.multiplierIntervalField;
            }
            set {
                this.multiplierIntervalField = value;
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
        public bool TextEnabled {
            get {
                return this.textEnabledField;
            }
            set {
                this.textEnabledField = value;
            }
        }

        /// <remarks/>
        [XmlIgnore()]
        public bool TextEnabledSpecified {
            get {
                return this.textEnabledFieldSpecified;
            }
            set {
                this.textEnabledFieldSpecified = value;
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
