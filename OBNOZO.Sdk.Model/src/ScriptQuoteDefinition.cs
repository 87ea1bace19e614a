namespace OBNOZO.Sdk.Model
{
    using System.Xml.Serialization;
    using OBNOZO.Sdk;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.SchemaUrl("http://msdn.microsoft.com/en-us/library/ms481133.aspx", Title="ScriptQuote Element (View)")]
    public class ScriptQuoteDefinition : CamlViewElement {

        private TRUEFALSE notAddingQuoteField;

        private bool notAddingQuoteFieldSpecified;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public TRUEFALSE NotAddingQuote {
            get {
                return this.notAddingQuoteField;
            }
            set {
                this.notAddingQuoteField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NotAddingQuoteSpecified {
            get {
                return this.notAddingQuoteFieldSpecified;
            }
            set {
                this.notAddingQuoteFieldSpecified = value;
            }
        }
    }
}
