namespace OBNOZO.Sdk.Model {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDef" +
        "inition/GroupTemplate/Layout/OverflowSection", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.SchemaUrl("http://msdn.microsoft.com/en-us/library/ff464309.aspx", Title="OverflowSection Element")]
    public partial class OverflowSectionType {
        
        private DisplayModeType displayModeField;
        
        private bool displayModeFieldSpecified;
        
        private bool dividerAfterField;
        
        private bool dividerAfterFieldSpecified;
        
        private bool dividerBeforeField;
        
        private bool dividerBeforeFieldSpecified;
        
        private string templateAliasField;
        
        private SectionTypeType typeField;
        
        private bool typeFieldSpecified;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public DisplayModeType DisplayMode {
            get {
                return this.displayModeField;
            }
            set {
                this.displayModeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DisplayModeSpecified {
            get {
                return this.displayModeFieldSpecified;
            }
            set {
                this.displayModeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool DividerAfter {
            get {
                return this.dividerAfterField;
            }
            set {
                this.dividerAfterField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DividerAfterSpecified {
            get {
                return this.dividerAfterFieldSpecified;
            }
            set {
                this.dividerAfterFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool DividerBefore {
            get {
                return this.dividerBeforeField;
            }
            set {
                this.dividerBeforeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DividerBeforeSpecified {
            get {
                return this.dividerBeforeFieldSpecified;
            }
            set {
                this.dividerBeforeFieldSpecified = value;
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
        public SectionTypeType Type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TypeSpecified {
            get {
                return this.typeFieldSpecified;
            }
            set {
                this.typeFieldSpecified = value;
            }
        }
    }
}
