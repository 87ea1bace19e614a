namespace OBNOZO.Sdk.Model.Apps {
    using System.Diagnostics;
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sharepoint/AppWeb")]
    [OBNOZO.Sdk.SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/ff464294.aspx", Title="Strip Element")]
    [OBNOZO.Sdk.XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefin" +
        "ition/GroupTemplate/Layout/Section/Row/Strip", Namespace="http://schemas.microsoft.com/sharepoint/")]
    public class AppWebStripType {
        
        private AppWebControlRefType[] controlRefField;
        
        [System.Xml.Serialization.XmlElementAttribute("ControlRef")]
        public AppWebControlRefType[] ControlRef {
            get {
                return this.controlRefField;
            }
            set {
                this.controlRefField = value;
            }
        }
    }
}
