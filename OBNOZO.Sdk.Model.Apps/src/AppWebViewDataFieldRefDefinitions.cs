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
    [SchemaUrl("http://msdn.microsoft.com/en-us/library/bb266302.aspx", Title="ViewData Element (DeploymentManifest - SPWebPart)")]
    [XPath("/List/MetaData/Views/View/ViewData", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPath("/Project/BaseTypes/BaseType/MetaData/Views/View/ViewData", Namespace="http://schemas.microsoft.com/sharepoint/")]
    public class AppWebViewDataFieldRefDefinitions {
        private AppWebViewDataFieldRefDefinition[] fieldRefField;
        private string[] textField;
        public AppWebViewDataFieldRefDefinitions() {
        }
        [XmlElement("FieldRef")]
        public AppWebViewDataFieldRefDefinition[] FieldRef {
            get {
                return fieldRefField;
            }
            set {
                fieldRefField = value;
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
