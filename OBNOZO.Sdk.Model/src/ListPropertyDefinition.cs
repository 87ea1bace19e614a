namespace OBNOZO.Sdk.Model
{

    [System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sharepoint/")]
    public class ListPropertyDefinition : HtmlRenderingElement {

        private string selectField;

        private TRUEFALSE forInstanceField;

        private bool forInstanceFieldSpecified;

        public ListPropertyDefinition() {
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Select {
            get {
                return this.selectField;
            }
            set {
                this.selectField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public TRUEFALSE ForInstance {
            get {
                return this.forInstanceField;
            }
            set {
                this.forInstanceField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ForInstanceSpecified {
            get {
                return this.forInstanceFieldSpecified;
            }
            set {
                this.forInstanceFieldSpecified = value;
            }
        }
    }
}
