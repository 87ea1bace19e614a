namespace OBNOZO.Sdk.Model {
    
    /// <summary>Element names of the choice that CTFieldRefDefinitions holds in its Items.</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sharepoint/", IncludeInSchema=false)]
    public enum ItemsChoiceType3 {
        DocumentTemplate,
        FieldRef,
        RemoveFieldRef,
    }
}
