namespace OBNOZO.Sdk.Model.Apps {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [OBNOZO.Sdk.XPathAttribute("/Elements/Workflow/MetaData", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [OBNOZO.Sdk.SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/aa544212.aspx", Title="MetaData Element (Workflow)")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sharepoint/AppWeb")]
    public class AppWebWorkflowMetadata {
        
        private System.Xml.XmlElement[] anyField;
        
        public AppWebWorkflowMetadata() {
        }
        
        [System.Xml.Serialization.XmlAnyElementAttribute()]
        public System.Xml.XmlElement[] Any {
            get {
                return this.anyField;
            }
            set {
                this.anyField = value;
            }
        }
    }
}
