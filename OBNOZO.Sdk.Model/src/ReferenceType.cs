namespace OBNOZO.Sdk.Model {
    
    /// <summary>Aggregation of a field reference in a view (values of the schema's simple type).</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sharepoint/")]
    public enum ReferenceType {
        AVG,
        COUNT,
        MAX,
        MIN,
        SUM,
        STDEV,
        VAR,
    }
}
