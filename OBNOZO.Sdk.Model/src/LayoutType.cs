namespace OBNOZO.Sdk.Model {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPath("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDef" +
        "inition/GroupTemplate/Layout", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.SchemaUrl("http://msdn.microsoft.com/en-us/library/ff394468.aspx", Title="Layout Element in Layouts (SolutionManifestDeclarativeExtensions Schema)")]
    public partial class LayoutType {
        
        private object[] itemsField;
        
        private string titleField;
        
        private string layoutTitleField;
        
        [System.Xml.Serialization.XmlElementAttribute("OverflowSection", typeof(OverflowSectionType))]
        [System.Xml.Serialization.XmlElementAttribute("Section", typeof(SectionType))]
        public object[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Title {
            get {
                return this.titleField;
            }
            set {
                this.titleField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string LayoutTitle {
            get {
                return this.layoutTitleField;
            }
            set {
                this.layoutTitleField = value;
            }
        }
    }
}
