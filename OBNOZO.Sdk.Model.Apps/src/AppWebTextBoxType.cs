namespace OBNOZO.Sdk.Model.Apps {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sharepoint/AppWeb")]
    [global::OBNOZO.Sdk.XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinit" +
        "ion/Groups/Group/Controls/TextBox", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [global::OBNOZO.Sdk.XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinit" +
        "ion/Group/Controls/TextBox", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [global::OBNOZO.Sdk.XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinit" +
        "ion/Tab/Groups/Group/Controls/TextBox", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [global::OBNOZO.Sdk.XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinit" +
        "ion/ContextualTabs/ContextualGroup/Tab/Groups/Group/Controls/TextBox", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [global::OBNOZO.Sdk.XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinit" +
        "ion/Ribbon/ContextualTabs/ContextualGroup/Tab/Groups/Group/Controls/TextBox", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [global::OBNOZO.Sdk.XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinit" +
        "ion/Ribbon/Tabs/Tab/Groups/Group/Controls/TextBox", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [global::OBNOZO.Sdk.XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinit" +
        "ion/QAT/Controls/TextBox", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [global::OBNOZO.Sdk.XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinit" +
        "ion/Controls/TextBox", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [global::OBNOZO.Sdk.XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinit" +
        "ion/TextBox", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [global::OBNOZO.Sdk.XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinit" +
        "ion/ContextualGroup/Tab/Groups/Group/Controls/TextBox", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [global::OBNOZO.Sdk.XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinit" +
        "ion/Tabs/Tab/Groups/Group/Controls/TextBox", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [global::OBNOZO.Sdk.SchemaUrl("http://msdn.microsoft.com/en-us/library/ff458386.aspx", Title="TextBox Element")]
    public class AppWebTextBoxType {
        
        private string commandField;
        
        private string idField;
        
        private bool imeEnabledField;
        
        private bool imeEnabledFieldSpecified;
        
        private string maxLengthField;
        
        private string queryCommandField;
        
        private string sequenceField;
        
        private bool showAsLabelField;
        
        private bool showAsLabelFieldSpecified;
        
        private string templateAliasField;
        
        private string toolTipImage32by32Field;
        
        private string toolTipImage32by32ClassField;
        
        private string toolTipImage32by32LeftField;
        
        private string toolTipImage32by32TopField;
        
        private string toolTipTitleField;
        
        private string toolTipDescriptionField;
        
        private string toolTipHelpKeyWordField;
        
        private string toolTipShortcutKeyField;
        
        private string widthField;
        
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
        public bool ImeEnabled {
            get {
                return this.imeEnabledField;
            }
            set {
                this.imeEnabledField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ImeEnabledSpecified {
            get {
                return this.imeEnabledFieldSpecified;
            }
            set {
                this.imeEnabledFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="integer")]
        public string MaxLength {
            get {
                return this.maxLengthField;
            }
            set {
                this.maxLengthField = value;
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
        public bool ShowAsLabel {
            get {
                return this.showAsLabelField;
            }
            set {
                this.showAsLabelField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ShowAsLabelSpecified {
            get {
                return this.showAsLabelFieldSpecified;
            }
            set {
                this.showAsLabelFieldSpecified = value;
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ToolTipImage32by32 {
            get {
                return this.toolTipImage32by32Field;
            }
            set {
                this.toolTipImage32by32Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ToolTipImage32by32Class {
            get {
                return this.toolTipImage32by32ClassField;
            }
            set {
                this.toolTipImage32by32ClassField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="nonPositiveInteger")]
        public string ToolTipImage32by32Left {
            get {
                return this.toolTipImage32by32LeftField;
            }
            set {
                this.toolTipImage32by32LeftField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="nonPositiveInteger")]
        public string ToolTipImage32by32Top {
            get {
                return this.toolTipImage32by32TopField;
            }
            set {
                this.toolTipImage32by32TopField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ToolTipTitle {
            get {
                return this.toolTipTitleField;
            }
            set {
                this.toolTipTitleField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ToolTipDescription {
            get {
                return this.toolTipDescriptionField;
            }
            set {
                this.toolTipDescriptionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ToolTipHelpKeyWord {
            get {
                return this.toolTipHelpKeyWordField;
            }
            set {
                this.toolTipHelpKeyWordField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ToolTipShortcutKey {
            get {
                return this.toolTipShortcutKeyField;
            }
            set {
                this.toolTipShortcutKeyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Width {
            get {
                return this.widthField;
            }
            set {
                this.widthField = value;
            }
        }
    }
}
