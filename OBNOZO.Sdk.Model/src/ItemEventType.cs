namespace OBNOZO.Sdk.Model {
    
    /// <summary>Type of an item event (values of the schema's simple type).</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sharepoint/")]
    public enum ItemEventType {
        Added,
        Updated,
        Deleted,
        CheckedIn,
        CheckedOut,
    }
}
