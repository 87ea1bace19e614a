namespace OBNOZO.Sdk.Model.BDC {
    
    /// <summary>Type of a business data entity identifier (values of the schema's simple type).</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/windows/2007/BusinessDataCatalog")]
    public enum IdentifierType {
        [System.Xml.Serialization.XmlEnumAttribute("System.String")]
        String,
        [System.Xml.Serialization.XmlEnumAttribute("System.Int16")]
        Int16,
        [System.Xml.Serialization.XmlEnumAttribute("System.Int32")]
        Int32,
        [System.Xml.Serialization.XmlEnumAttribute("System.Int64")]
        Int64,
        [System.Xml.Serialization.XmlEnumAttribute("System.UInt16")]
        UInt16,
        [System.Xml.Serialization.XmlEnumAttribute("System.UInt32")]
        UInt32,
        [System.Xml.Serialization.XmlEnumAttribute("System.UInt64")]
        UInt64,
        [System.Xml.Serialization.XmlEnumAttribute("System.Byte")]
        Byte,
        [System.Xml.Serialization.XmlEnumAttribute("System.SByte")]
        SByte,
        [System.Xml.Serialization.XmlEnumAttribute("System.Char")]
        Char,
        [System.Xml.Serialization.XmlEnumAttribute("System.Boolean")]
        Boolean,
        [System.Xml.Serialization.XmlEnumAttribute("System.Decimal")]
        Decimal,
        [System.Xml.Serialization.XmlEnumAttribute("System.Double")]
        Double,
        [System.Xml.Serialization.XmlEnumAttribute("System.Single")]
        Single,
        [System.Xml.Serialization.XmlEnumAttribute("System.DateTime")]
        DateTime,
        [System.Xml.Serialization.XmlEnumAttribute("System.Guid")]
        Guid,
    }
}
