namespace OBNOZO.Sdk.Model {
    
    /// <summary>Category a list template is shown under (values of the schema's simple type).</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sharepoint/")]
    public enum ListTemplateCategoryType {
        Libraries,
        Communications,
        Tracking,
        [System.Xml.Serialization.XmlEnumAttribute("Custom Lists")]
        CustomLists,
    }
}
