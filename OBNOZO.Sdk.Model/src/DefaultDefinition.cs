namespace OBNOZO.Sdk.Model
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [XmlType(Namespace = "http://schemas.microsoft.com/sharepoint/")]
    [SchemaUrl("http://msdn.microsoft.com/en-us/library/jj583423.aspx", Title = "Default element (Actions element) (WorkflowInfo element) (Action4)")]
    public class DefaultDefinition : CamlViewElement
    {
        }
}
