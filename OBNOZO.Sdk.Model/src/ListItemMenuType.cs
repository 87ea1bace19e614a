namespace OBNOZO.Sdk.Model {
    
    /// <summary>Whether a field may carry the item menu, callout menu or link to the item (values of the schema's simple type).</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sharepoint/")]
    public enum ListItemMenuType {
        Required,
        Prohibited,
        Allowed,
    }
}
