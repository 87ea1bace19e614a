namespace OBNOZO.Sdk.Model
{
    using System.Xml.Serialization;

    /// <summary>
    /// <para xml:lang="en-US">Inserts the raw HTML pass to the client.</para>
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/ms440498.aspx", Title="HTML Element (View)")]
    public class HtmlContentDefinition : CamlViewElement {
    }
}
