namespace OBNOZO.Sdk.Model {
    
    /// <summary>Element names of the choice that ElementManifestReferences holds in its Items.</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sharepoint/", IncludeInSchema=false)]
    public enum ItemsChoiceType5 {
        ElementFile,
        ElementManifest,
    }
}
