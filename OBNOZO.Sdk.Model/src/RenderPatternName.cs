namespace OBNOZO.Sdk.Model {
    
    /// <summary>Name of a field type render pattern (values of the schema's simple type).</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sharepoint/")]
    public enum RenderPatternName {
        DisplayPattern,
        EditPattern,
        HeaderPattern,
        NewPattern,
        PreviewDisplayPattern,
        PreviewEditPattern,
        PreviewNewPattern,
    }
}
