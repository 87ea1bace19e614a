namespace OBNOZO.Sdk.Model.Apps {
    using System.Xml.Serialization;
    using OBNOZO.Sdk;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sharepoint/AppWeb")]
    [OBNOZO.Sdk.SchemaUrl("http://msdn.microsoft.com/en-us/library/ms413099.aspx", Title="ServerProperty Element (View)")]
    public class AppWebServerPropertyDefinition {
        
        private AppWebQueryColumnDefinition[] columnField;
        
        private string selectField;
        
        [System.Xml.Serialization.XmlElementAttribute("Column")]
        public AppWebQueryColumnDefinition[] Column {
            get {
                return this.columnField;
            }
            set {
                this.columnField = value;
            }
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
    }
}
