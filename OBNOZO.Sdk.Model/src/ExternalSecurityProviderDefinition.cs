namespace OBNOZO.Sdk.Model
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPathAttribute("/Project/Components/ExternalSecurityProvider", Namespace = "http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/ms472291.aspx", Title = "ExternalSecurityProvider Element (Site)")]
    public class ExternalSecurityProviderDefinition
    {

      [System.Xml.Serialization.XmlAttributeAttribute()]
      public string ID { get; set; }

      [System.Xml.Serialization.XmlAttributeAttribute()]
      public string Type { get; set; }
    }
}
