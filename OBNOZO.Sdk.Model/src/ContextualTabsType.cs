namespace OBNOZO.Sdk.Model {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDef" +
        "inition/ContextualTabs", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDef" +
        "inition/Ribbon/ContextualTabs", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.SchemaUrl("http://msdn.microsoft.com/en-us/library/ff458371.aspx", Title="ContextualTabs Element")]
    public partial class ContextualTabsType {
        
        private ContextualGroupType[] contextualGroupField;
        
        private string idField;
        
        [System.Xml.Serialization.XmlElementAttribute("ContextualGroup")]
        public ContextualGroupType[] ContextualGroup {
            get {
                return this.contextualGroupField;
            }
            set {
                this.contextualGroupField = value;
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
