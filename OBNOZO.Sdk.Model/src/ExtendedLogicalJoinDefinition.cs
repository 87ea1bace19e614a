namespace OBNOZO.Sdk.Model
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/ms196939.aspx", Title = "And Element (Query)")]
    [OBNOZO.Sdk.SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/ms472196.aspx", Title = "Or Element (Query)")]
    public class ExtendedLogicalJoinDefinition
    {

      [System.Xml.Serialization.XmlElementAttribute("And", typeof(ExtendedLogicalJoinDefinition))]
      [System.Xml.Serialization.XmlElementAttribute("BeginsWith", typeof(LogicalTestDefinition))]
      [System.Xml.Serialization.XmlElementAttribute("Contains", typeof(LogicalTestDefinition))]
      [System.Xml.Serialization.XmlElementAttribute("DateRangesOverlap", typeof(LogicalTestDefinition))]
      [System.Xml.Serialization.XmlElementAttribute("Eq", typeof(LogicalTestDefinition))]
      [System.Xml.Serialization.XmlElementAttribute("Geq", typeof(LogicalTestDefinition))]
      [System.Xml.Serialization.XmlElementAttribute("Gt", typeof(LogicalTestDefinition))]
      [System.Xml.Serialization.XmlElementAttribute("In", typeof(LogicalMultiTestDefinition))]
      [System.Xml.Serialization.XmlElementAttribute("IsNotNull", typeof(LogicalNullDefinition))]
      [System.Xml.Serialization.XmlElementAttribute("IsNull", typeof(LogicalNullDefinition))]
      [System.Xml.Serialization.XmlElementAttribute("Leq", typeof(LogicalTestDefinition))]
      [System.Xml.Serialization.XmlElementAttribute("Lt", typeof(LogicalTestDefinition))]
      [System.Xml.Serialization.XmlElementAttribute("Membership", typeof(MembershipDefinition))]
      [System.Xml.Serialization.XmlElementAttribute("Neq", typeof(LogicalTestDefinition))]
      [System.Xml.Serialization.XmlElementAttribute("Or", typeof(ExtendedLogicalJoinDefinition))]
      [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemsElementName")]
      public object[] Items { get; set; }

      [System.Xml.Serialization.XmlElementAttribute("ItemsElementName")]
      [System.Xml.Serialization.XmlIgnoreAttribute()]
      public ItemsChoiceType6[] ItemsElementName { get; set; }
    }
}
