namespace OBNOZO.Sdk.Model {
    
    /// <summary>Input method editor mode of a field (values of the schema's simple type).</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sharepoint/")]
    public enum IMEMode {
        auto,
        active,
        inactive,
        disabled,
    }
}
