namespace OBNOZO.Sdk.Model {
    
    /// <summary>Type of a property bag value (values of the schema's simple type).</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sharepoint/")]
    public enum PropertyBagType {
        @string,
        @int,
        @long,
        @double,
        @bool,
        boolean,
        DateTime,
        Guid,
        @float,
    }
}
