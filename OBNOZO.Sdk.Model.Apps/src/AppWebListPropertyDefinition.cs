namespace OBNOZO.Sdk.Model.Apps {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sharepoint/AppWeb")]
    public class AppWebListPropertyDefinition : AppWebHtmlRenderingElement {
        
        private string selectField;
        
        private AppWebTRUEFALSE forInstanceField;
        
        private bool forInstanceFieldSpecified;
        
        public AppWebListPropertyDefinition() {
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Select {
            get {
                return this.selectField;
            }
            set {
                this.selectField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public AppWebTRUEFALSE ForInstance {
            get {
                return this.forInstanceField;
            }
            set {
                this.forInstanceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ForInstanceSpecified {
            get {
                return this.forInstanceFieldSpecified;
            }
            set {
                this.forInstanceFieldSpecified = value;
            }
        }
    }
}
