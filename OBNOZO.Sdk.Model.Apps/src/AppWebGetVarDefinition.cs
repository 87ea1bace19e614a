namespace OBNOZO.Sdk.Model.Apps {
    using System.Xml.Serialization;
    
    
    /// <summary>
    /// GetVar Element (View)
    ///http://msdn.microsoft.com/en-us/library/ms429081.aspx
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sharepoint/AppWeb")]
    [OBNOZO.Sdk.SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/ms429081.aspx", Title="GetVar Element (View)")]
    public class AppWebGetVarDefinition : AppWebHtmlRenderingElement {
        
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
