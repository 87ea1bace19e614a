namespace OBNOZO.Sdk.Model {
    
    /// <summary>Boolean attribute of the SharePoint schemas, in each spelling they accept (values of the schema's simple type).</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sharepoint/")]
    public enum TRUEFALSE {
        TRUE,
        FALSE,
        @true,
        @false,
        True,
        False,
    }
}
