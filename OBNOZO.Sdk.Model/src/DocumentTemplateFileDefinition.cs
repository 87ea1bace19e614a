namespace OBNOZO.Sdk.Model
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [XmlType(Namespace = "http://schemas.microsoft.com/sharepoint/")]
    [SchemaUrl("http://msdn.microsoft.com/en-us/library/ms416769.aspx", Title = "DocumentTemplateFile Element (Site)")]
    [XPathAttribute("/Project/DocumentTemplates/DocumentTemplate/DocumentTemplateFiles/DocumentTemplateFile", Namespace = "http://schemas.microsoft.com/sharepoint/")]
    public class DocumentTemplateFileDefinition
    {
        private string targetNameField;
        private string nameField;
        private TRUEFALSE defaultField;
        private bool defaultFieldSpecified;

        [XmlAttribute]
        public string TargetName
        {
            get { return this.targetNameField; }
            set { this.targetNameField = value; }
        }

        [XmlAttribute]
        public string Name
        {
            get { return this.nameField; }
            set { this.nameField = value; }
        }

        [XmlAttribute]
        public TRUEFALSE Default
        {
            get { return this.defaultField; }
            set { this.defaultField = value; }
        }

        [XmlIgnore]
        public bool DefaultSpecified
        {
            get { return this.defaultFieldSpecified; }
            set { this.defaultFieldSpecified = value; }
        }
    }
}
