namespace OBNOZO.Sdk.Model.BDC {
    
    /// <summary>Type of a business data filter descriptor (values of the schema's simple type).</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/windows/2007/BusinessDataCatalog")]
    public enum FilterDescriptorType {
        Comparison,
        Wildcard,
        Limit,
        PageNumber,
        UserContext,
        Username,
        Password,
        SsoTicket,
        UserProfile,
        LastId,
        UserCulture,
        Batching,
        BatchingTermination,
        Timestamp,
        InputOutput,
        ActivityId,
    }
}
