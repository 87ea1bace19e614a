namespace OBNOZO.Sdk.Model {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDef" +
        "inition/GroupTemplate/Layout/Section/Row/Strip", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.SchemaUrl("http://msdn.microsoft.com/en-us/library/ff464294.aspx", Title="Strip Element")]
    public partial class StripType {
        
        private ControlRefType[] controlRefField;
        
        [System.Xml.Serialization.XmlElementAttribute("ControlRef")]
        public ControlRefType[] ControlRef {
            get {
                return this.controlRefField;
            }
            set {
                this.controlRefField = value;
            }
        }
    }
}
