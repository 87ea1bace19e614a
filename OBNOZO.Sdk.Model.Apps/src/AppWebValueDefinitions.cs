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
    [SchemaUrl("http://msdn.microsoft.com/en-us/library/ff625794.aspx", Title="Values Element (Query)")]
    public class AppWebValueDefinitions {
        private AppWebValueDefinition[] itemsField;
        public AppWebValueDefinitions() {
        }
        [XmlElement("Value")]
        public AppWebValueDefinition[] Items {
            get {
                return itemsField;
            }
            set {
                itemsField = value;
            }
        }
    }
}
