namespace OBNOZO.Sdk.Model {
    
    /// <summary>Join type of a projected lookup field (values of the schema's simple type).</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sharepoint/")]
    public enum JoinType {
        LEFT,
        INNER,
        RIGHT,
        [System.Xml.Serialization.XmlEnumAttribute("LEFT OUTER")]
        LEFTOUTER,
        [System.Xml.Serialization.XmlEnumAttribute("RIGHT OUTER")]
        RIGHTOUTER,
    }
}
