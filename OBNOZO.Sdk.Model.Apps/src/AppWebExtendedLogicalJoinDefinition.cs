namespace OBNOZO.Sdk.Model.Apps
{
  using System.Xml.Serialization;

  [System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
  [System.SerializableAttribute()]
  [System.Diagnostics.DebuggerStepThroughAttribute()]
  [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://schemas.microsoft.com/sharepoint/AppWeb")]
  [OBNOZO.Sdk.SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/ms196939.aspx", Title = "And Element (Query)")]
  [OBNOZO.Sdk.SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/ms472196.aspx", Title = "Or Element (Query)")]
  public class AppWebExtendedLogicalJoinDefinition
  {

    [System.Xml.Serialization.XmlElementAttribute("And", typeof(AppWebExtendedLogicalJoinDefinition))]
    [System.Xml.Serialization.XmlElementAttribute("BeginsWith", typeof(AppWebLogicalTestDefinition))]
    [System.Xml.Serialization.XmlElementAttribute("Contains", typeof(AppWebLogicalTestDefinition))]
    [System.Xml.Serialization.XmlElementAttribute("DateRangesOverlap", typeof(AppWebLogicalTestDefinition))]
    [System.Xml.Serialization.XmlElementAttribute("Eq", typeof(AppWebLogicalTestDefinition))]
    [System.Xml.Serialization.XmlElementAttribute("Geq", typeof(AppWebLogicalTestDefinition))]
    [System.Xml.Serialization.XmlElementAttribute("Gt", typeof(AppWebLogicalTestDefinition))]
    [System.Xml.Serialization.XmlElementAttribute("In", typeof(AppWebLogicalMultiTestDefinition))]
    [System.Xml.Serialization.XmlElementAttribute("IsNotNull", typeof(AppWebLogicalNullDefinition))]
    [System.Xml.Serialization.XmlElementAttribute("IsNull", typeof(AppWebLogicalNullDefinition))]
    [System.Xml.Serialization.XmlElementAttribute("Leq", typeof(AppWebLogicalTestDefinition))]
    [System.Xml.Serialization.XmlElementAttribute("Lt", typeof(AppWebLogicalTestDefinition))]
    [System.Xml.Serialization.XmlElementAttribute("Membership", typeof(AppWebMembershipDefinition))]
    [System.Xml.Serialization.XmlElementAttribute("Neq", typeof(AppWebLogicalTestDefinition))]
    [System.Xml.Serialization.XmlElementAttribute("Or", typeof(AppWebExtendedLogicalJoinDefinition))]
    [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemsElementName")]
    public object[] Items { get; set; }

    [System.Xml.Serialization.XmlElementAttribute("ItemsElementName")]
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public AppWebItemsChoiceType2[] ItemsElementName { get; set; }
  }
}
