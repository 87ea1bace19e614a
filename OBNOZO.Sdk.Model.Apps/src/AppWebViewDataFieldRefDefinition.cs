using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Xml.Serialization;
using OBNOZO.Sdk;

namespace OBNOZO.Sdk.Model.Apps {
    [Serializable]
    [DebuggerStepThrough]
    [XmlType(Namespace="http://schemas.microsoft.com/sharepoint/AppWeb")]
    [GeneratedCode("OBNOZO.XsdGenerator", "1.0.0.0")]
    [SchemaUrl("http://msdn.microsoft.com/en-us/library/aa543225.aspx", Title="FieldRef Element (ContentType)")]
    [XPath("/List/MetaData/Views/View/ViewData/FieldRef", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPath("/Project/BaseTypes/BaseType/MetaData/Views/View/ViewData/FieldRef", Namespace="http://schemas.microsoft.com/sharepoint/")]
    public class AppWebViewDataFieldRefDefinition {
        private string nameField;
        private string typeField;
        private string[] textField;
        public AppWebViewDataFieldRefDefinition() {
        }
        [XmlAttribute]
        public string Name {
            get {
                return nameField;
            }
            set {
                nameField = value;
            }
        }
        [XmlAttribute]
        public string Type {
            get {
                return typeField;
            }
            set {
                typeField = value;
            }
        }
        [XmlText]
        public string[] Text {
            get {
                return textField;
            }
            set {
                textField = value;
            }
        }
    }
}
