namespace OBNOZO.Sdk.Model.BDC {
    
    /// <summary>Describes the data type of a method parameter or of one of its parts.</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/windows/2007/BusinessDataCatalog")]
    public class TypeDescriptor : MetadataObject {
        
        [System.Xml.Serialization.XmlArrayItemAttribute("TypeDescriptor", IsNullable=false)]
        public TypeDescriptor[] TypeDescriptors { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string TypeName { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string IdentifierName { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string IdentifierEntityName { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string IdentifierEntityNamespace { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string AssociatedFilter { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool IsCollection { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string LobName { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool ReadOnly { get; set; }
    }
}
