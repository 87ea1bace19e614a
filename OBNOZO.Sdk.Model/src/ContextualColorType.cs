namespace OBNOZO.Sdk.Model {
    
    /// <summary>Colour of a contextual ribbon tab group (values of the schema's simple type).</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sharepoint/")]
    public enum ContextualColorType {
        None,
        DarkBlue,
        LightBlue,
        Teal,
        Orange,
        Green,
        Magenta,
        Yellow,
        Purple,
    }
}
