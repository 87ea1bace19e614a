namespace OBNOZO.Sdk.Model {
    
    /// <summary>Size of a ribbon gallery element (values of the schema's simple type).</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sharepoint/")]
    public enum ElementDimensionsType {
        Size16by16,
        Size32by32,
        Size48by48,
        Size64by48,
        Size72by96,
        Size96by72,
        Size96by96,
        Size128by128,
        Size190by30,
        Size190by40,
        Size190by50,
        Size190by60,
    }
}
