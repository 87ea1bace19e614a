namespace OBNOZO.Sdk.Model
{

    [System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [OBNOZO.Sdk.XPathAttribute("/Project/BaseTypes/BaseType/MetaData/ContentTypes/ContentType/XmlDocuments/XmlDocument", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPathAttribute("/List/MetaData/ContentTypes/ContentType/XmlDocuments/XmlDocument", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [OBNOZO.Sdk.XPathAttribute("/Elements/ContentType/XmlDocuments/XmlDocument", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/aa543825.aspx", Title="XmlDocument Element (ContentType)")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sharepoint/")]
    public class XmlDocumentDefinition {

        private string[] textField;

        public XmlDocumentDefinition() {
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string NamespaceURI {
            get;
            set;
        }

        [System.Xml.Serialization.XmlAnyElementAttribute()]
        public System.Xml.XmlElement[] UnknownElements {
            get;
            set;
        }

        [System.Xml.Serialization.XmlTextAttribute()]
        public string[] Text {
            get {
                return this.textField;
            }
            set {
                this.textField = value;
            }
        }
    }
}
