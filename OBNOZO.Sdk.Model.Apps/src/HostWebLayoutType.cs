namespace OBNOZO.Sdk.Model.Apps {
    using System.Xml.Serialization;
    
    
    /// <summary>
    ///Defines a group element layout.
    ///</summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sharepoint/HostWeb")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [OBNOZO.Sdk.SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/ff394468.aspx", Title="Layout Element in Layouts (SolutionManifestDeclarativeExtensions Schema)")]
    [OBNOZO.Sdk.XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/GroupTemplate/Layout", Namespace="http://schemas.microsoft.com/sharepoint/")]
    public class HostWebLayoutType
    {
        
        private object[] itemsField;
        
        private string titleField;
        
        private string layoutTitleField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("OverflowSection", typeof(HostWebOverflowSectionType))]
        [System.Xml.Serialization.XmlElementAttribute("Section", typeof(HostWebSectionType))]
        public object[] Items
        {
            get
            {
                return this.itemsField;
            }
            set
            {
                this.itemsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Title
        {
            get
            {
                return this.titleField;
            }
            set
            {
                this.titleField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string LayoutTitle
        {
            get
            {
                return this.layoutTitleField;
            }
            set
            {
                this.layoutTitleField = value;
            }
        }
    }
}
