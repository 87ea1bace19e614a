namespace OBNOZO.Sdk.Model
{
    using System;
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.Xml.Serialization;
    using OBNOZO.Sdk;

    [Serializable]
    [DebuggerStepThrough]
    [XmlType(Namespace="http://schemas.microsoft.com/sharepoint/")]
    [GeneratedCode("OBNOZO.XsdGenerator", "1.0.0.0")]
    [SchemaUrl("http://msdn.microsoft.com/en-us/library/aa543225.aspx", Title="FieldRef Element (ContentType)")]
    [XPath("/List/MetaData/Views/View/ViewData/FieldRef", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPath("/Project/BaseTypes/BaseType/MetaData/Views/View/ViewData/FieldRef", Namespace="http://schemas.microsoft.com/sharepoint/")]
    public class ViewDataFieldRefDefinition {
        private string nameField;
        private string typeField;
        private string[] textField;
        public ViewDataFieldRefDefinition() {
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
