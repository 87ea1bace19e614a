namespace OBNOZO.Sdk.Model
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [XmlType(Namespace = "http://schemas.microsoft.com/sharepoint/")]
    [SchemaUrl("http://msdn.microsoft.com/en-us/library/bb263667.aspx", Title = "DocumentTemplate Element (DeploymentManifest)")]
    [XPathAttribute("/Project/DocumentTemplates/DocumentTemplate", Namespace = "http://schemas.microsoft.com/sharepoint/")]
    public class DocumentTemplateDefinition
    {
        private DocumentTemplateFileDefinition[] documentTemplateFilesField;
        private string displayNameField;
        private TRUEFALSE xMLFormField;
        private bool xMLFormFieldSpecified;
        private int typeField;
        private bool typeFieldSpecified;
        private string pathField;
        private string nameField;
        private string descriptionField;
        private TRUEFALSE defaultField;
        private bool defaultFieldSpecified;

        [XmlArrayItem("DocumentTemplateFile", IsNullable = false)]
        public DocumentTemplateFileDefinition[] DocumentTemplateFiles
        {
            get { return this.documentTemplateFilesField; }
            set { this.documentTemplateFilesField = value; }
        }

        [XmlAttribute]
        public string DisplayName
        {
            get { return this.displayNameField; }
            set { this.displayNameField = value; }
        }

        [XmlAttribute]
        public TRUEFALSE XMLForm
        {
            get { return this.xMLFormField; }
            set { this.xMLFormField = value; }
        }

        [XmlIgnore]
        public bool XMLFormSpecified
        {
            get { return this.xMLFormFieldSpecified; }
            set { this.xMLFormFieldSpecified = value; }
        }

        [XmlAttribute]
        public int Type
        {
            get { return this.typeField; }
            set { this.typeField = value; }
        }

        [XmlIgnore]
        public bool TypeSpecified
        {
            get { return this.typeFieldSpecified; }
            set { this.typeFieldSpecified = value; }
        }

        [XmlAttribute]
        public string Path
        {
            get { return this.pathField; }
            set { this.pathField = value; }
        }

        [XmlAttribute]
        public string Name
        {
            get { return this.nameField; }
            set { this.nameField = value; }
        }

        [XmlAttribute]
        public string Description
        {
            get { return this.descriptionField; }
            set { this.descriptionField = value; }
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
