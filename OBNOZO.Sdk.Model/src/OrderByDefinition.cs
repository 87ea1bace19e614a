namespace OBNOZO.Sdk.Model
{
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.Xml.Serialization;

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sharepoint/")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [OBNOZO.Sdk.SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/ms467378.aspx", Title="OrderBy Element (Query)")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    public class OrderByDefinition {

        private FieldRefDefinition[] fieldRefField;

        private string[] textField;

        private TRUEFALSE useIndexForOrderByField;

        private bool useIndexForOrderByFieldSpecified;

        private TRUEFALSE overrideField;

        private bool overrideFieldSpecified;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("FieldRef")]
        public FieldRefDefinition[] FieldRef {
            get {
                return this.fieldRefField;
            }
            set {
                this.fieldRefField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute()]
        public string[] Text {
            get {
                return this.textField;
            }
            set {
                this.textField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public TRUEFALSE UseIndexForOrderBy {
            get {
                return this.useIndexForOrderByField;
            }
            set {
                this.useIndexForOrderByField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UseIndexForOrderBySpecified {
            get {
                return this.useIndexForOrderByFieldSpecified;
            }
            set {
                this.useIndexForOrderByFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public TRUEFALSE Override {
            get {
                return this.overrideField;
            }
            set {
                this.overrideField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OverrideSpecified {
            get {
                return this.overrideFieldSpecified;
            }
            set {
                this.overrideFieldSpecified = value;
            }
        }
    }
}
