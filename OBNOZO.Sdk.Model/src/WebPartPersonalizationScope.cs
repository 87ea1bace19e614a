namespace OBNOZO.Sdk.Model {
    
    /// <summary>Personalization scope of a web part property (values of the schema's simple type).</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sharepoint/")]
    public enum WebPartPersonalizationScope {
        user,
        shared,
        Shared,
        User,
    }
}
