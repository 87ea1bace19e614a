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
    [SchemaUrl("http://msdn.microsoft.com/en-us/library/bb266302.aspx", Title="ViewData Element (DeploymentManifest - SPWebPart)")]
    [XPath("/List/MetaData/Views/View/ViewData", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPath("/Project/BaseTypes/BaseType/MetaData/Views/View/ViewData", Namespace="http://schemas.microsoft.com/sharepoint/")]
    public class ViewDataFieldRefDefinitions {
        private ViewDataFieldRefDefinition[] fieldRefField;
        private string[] textField;
        public ViewDataFieldRefDefinitions() {
        }
        [XmlElement("FieldRef")]
        public ViewDataFieldRefDefinition[] FieldRef {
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
