namespace OBNOZO.Sdk.Model
{
    using OBNOZO.Sdk;
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.SchemaUrl("http://msdn.microsoft.com/en-us/library/ms413156.aspx", Title="SelectionOptions Element (View)")]
    public class SelectOptionsDefinition {

        private int lenField;

        private bool lenFieldSpecified;

        private string blankPatternField;

        private string moreTextField;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int Len {
            get {
                return this.lenField;
            }
            set {
                this.lenField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LenSpecified {
            get {
                return this.lenFieldSpecified;
            }
            set {
                this.lenFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string BlankPattern {
            get {
                return this.blankPatternField;
            }
            set {
                this.blankPatternField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string MoreText {
            get {
                return this.moreTextField;
            }
            set {
                this.moreTextField = value;
            }
        }
    }
}
