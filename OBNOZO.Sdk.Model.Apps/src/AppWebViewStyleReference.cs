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
    [SchemaUrl("http://msdn.microsoft.com/en-us/library/bb266317.aspx", Title="ViewStyle Element (DeploymentManifest - SPWebPart)")]
    [SchemaUrl("http://msdn.microsoft.com/en-us/library/bb266316.aspx", Title="ViewStyle Element (DeploymentManifest - SPView)")]
    [XPath("/List/MetaData/Views/View/ViewStyle", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPath("/Project/BaseTypes/BaseType/MetaData/Views/View/ViewStyle", Namespace="http://schemas.microsoft.com/sharepoint/")]
    public class AppWebViewStyleReference {
        private int idField;
        private bool idFieldSpecified;
        public AppWebViewStyleReference() {
        }
        [XmlAttribute]
        public int ID {
            get {
                return idField;
            }
            set {
                idField = value;
            }
        }
        [XmlIgnore]
        public bool IDSpecified {
            get {
                return idFieldSpecified;
            }
            set {
                idFieldSpecified = value;
            }
        }
    }
}
