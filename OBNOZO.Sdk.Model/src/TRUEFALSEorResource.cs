namespace OBNOZO.Sdk.Model {
    
    /// <summary>Boolean attribute that may also be given through a resource (values of the schema's simple type).</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sharepoint/")]
    public enum TRUEFALSEorResource {
        TRUE,
        FALSE,
        @true,
        @false,
        True,
        False,
    }
}
