namespace OBNOZO.Sdk.Model {
    
    /// <summary>Whether a right is required or prohibited for a rights group (values of the schema's simple type).</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sharepoint/")]
    public enum PermissionState {
        required,
        prohibited,
        Required,
        Prohibited,
    }
}
