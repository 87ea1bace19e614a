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
    [SchemaUrl("http://msdn.microsoft.com/en-us/library/ff625794.aspx", Title="Values Element (Query)")]
    public class ValueDefinitions {
        private ValueDefinition[] itemsField;
        public ValueDefinitions() {
        }
        [XmlElement("Value")]
        public ValueDefinition[] Items {
            get {
                return itemsField;
            }
            set {
                itemsField = value;
            }
        }
    }
}
