namespace OBNOZO.Sdk.Model.Apps
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sharepoint/HostWeb")]
    [global::OBNOZO.Sdk.XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Gr" +
        "oupTemplate/Layout/Section/Row", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [global::OBNOZO.Sdk.SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/ms411282.aspx", Title="Row Element (Site)")]
    public class HostWebRowType {
        
        private object[] itemsField;
        
        [System.Xml.Serialization.XmlElementAttribute("ControlRef", typeof(HostWebControlRefType))]
        [System.Xml.Serialization.XmlElementAttribute("OverflowArea", typeof(HostWebOverflowAreaType))]
        [System.Xml.Serialization.XmlElementAttribute("Strip", typeof(HostWebStripType))]
        public object[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
    }
}
