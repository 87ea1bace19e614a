namespace OBNOZO.Sdk.Model {
    
    /// <summary>Root of a field types file (fldtypes*.xml).</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class FieldTypes {
        
        [System.Xml.Serialization.XmlElementAttribute("FieldType", typeof(FieldTypesFieldType), Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public object[] Items { get; set; }
    }
}
