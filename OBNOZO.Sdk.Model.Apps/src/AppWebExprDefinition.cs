namespace OBNOZO.Sdk.Model.Apps
{
  using System.Xml.Serialization;

  [System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
  [System.SerializableAttribute()]
  [System.Diagnostics.DebuggerStepThroughAttribute()]
  [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://schemas.microsoft.com/sharepoint/AppWeb")]
  [OBNOZO.Sdk.SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/ms433520.aspx", Title = "Expr Element (View)")]
  public class AppWebExprDefinition
  {

    [System.Xml.Serialization.XmlTextAttribute()]
    public string[] Text { get; set; }
  }
}
