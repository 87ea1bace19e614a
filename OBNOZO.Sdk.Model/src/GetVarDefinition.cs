namespace OBNOZO.Sdk.Model
{
    using System.Xml.Serialization;

    /// <summary>
    /// GetVar Element (View)
    ///http://msdn.microsoft.com/en-us/library/ms429081.aspx
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/ms429081.aspx", Title="GetVar Element (View)")]
    public class GetVarDefinition : HtmlRenderingElement {

        private string nameField;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
    }
}
