namespace OBNOZO.Sdk.Model
{
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Xml.Serialization;

    [GeneratedCode("OBNOZO.XsdGenerator", "1.0.0.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPathAttribute("/Elements/ListInstance/DataSource", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/jj583372.aspx", Title="DataSource element (dataSourcesType complexType) (Action4)")]
    public class ListDataSourceDefinition {
        
        private PropertyValueAttributeDefinition[] itemsField;

        private string[] textField;

        [XmlElementAttribute("Property")]
        public PropertyValueAttributeDefinition[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
        
        [XmlTextAttribute()]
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
