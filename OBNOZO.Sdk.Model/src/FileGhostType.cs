namespace OBNOZO.Sdk.Model {
    
    /// <summary>Whether a provisioned file stays cached in the front-end file system (values of the schema's simple type).</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sharepoint/")]
    public enum FileGhostType {
        Ghostable,
        GhostableInLibrary,
    }
}
