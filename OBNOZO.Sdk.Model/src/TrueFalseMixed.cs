namespace OBNOZO.Sdk.Model {
    
    /// <summary>Boolean attribute that accepts mixed-case spellings (values of the schema's simple type).</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sharepoint/")]
    public enum TrueFalseMixed {
        True,
        False,
        TRUE,
        FALSE,
        @true,
        @false,
    }
}
