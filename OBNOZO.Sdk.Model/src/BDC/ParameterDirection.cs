namespace OBNOZO.Sdk.Model.BDC {
    
    /// <summary>Direction of a business data method parameter (values of the schema's simple type).</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/windows/2007/BusinessDataCatalog")]
    public enum ParameterDirection {
        In,
        Out,
        InOut,
        Return,
    }
}
