namespace OBNOZO.Sdk.Model.Apps {
    using System.Diagnostics;
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sharepoint/AppWeb")]
    [OBNOZO.Sdk.SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/ff458497.aspx", Title="Tabs Element")]
    [OBNOZO.Sdk.XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefin" +
        "ition/Ribbon/Tabs", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefin" +
        "ition/Tabs", Namespace="http://schemas.microsoft.com/sharepoint/")]
    public class AppWebTabsType {
        
        private AppWebTabType[] tabField;
        
        private string idField;
        
        [System.Xml.Serialization.XmlElementAttribute("Tab")]
        public AppWebTabType[] Tab {
            get {
                return this.tabField;
            }
            set {
                this.tabField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
    }
}
