namespace OBNOZO.Sdk.Model {
    
    /// <summary>Element names of the choice that LogicalJoinDefinition holds in its Items.</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sharepoint/", IncludeInSchema=false)]
    public enum ItemsChoiceType1 {
        And,
        BeginsWith,
        Contains,
        DateRangesOverlap,
        Eq,
        Geq,
        Gt,
        In,
        IsNotNull,
        IsNull,
        Leq,
        Lt,
        Membership,
        Neq,
        Or,
    }
}
