using System.Xml.Serialization;

namespace OBNOZO.Sdk.Model.Apps
{
	[System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[XmlType(Namespace = "http://schemas.microsoft.com/sharepoint/AppWeb")]
	[SchemaUrl("http://msdn.microsoft.com/en-us/library/ms453447.aspx", Title = "Data Element (Site)")]
	[XPathAttribute("/Project/Configurations/Configuration/Lists/List/Data", Namespace = "http://schemas.microsoft.com/sharepoint/")]
	[XPathAttribute("/Elements/ListInstance/Data", Namespace = "http://schemas.microsoft.com/sharepoint/")]
	public class AppWebDataDefinition
	{
		private AppWebFieldDataDefinition[][] rowsField;

		[XmlArrayItem("Row", IsNullable = false)]
		[XmlArrayItem("Field", NestingLevel = 1, IsNullable = false)]
		public AppWebFieldDataDefinition[][] Rows
		{
			get { return this.rowsField; }
			set { this.rowsField = value; }
		}
	}

    [System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [XmlType(Namespace = "http://schemas.microsoft.com/sharepoint/AppWeb")]
    [SchemaUrl("http://msdn.microsoft.com/en-us/library/ms460915.aspx", Title = "Counter Element (View)")]
    public class AppWebCounterDefinition
    {
        private AppWebCounterType typeField;
        private bool typeFieldSpecified;

        [XmlAttribute]
        public AppWebCounterType Type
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
    }

	[System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[XmlType(Namespace = "http://schemas.microsoft.com/sharepoint/AppWeb")]
	[SchemaUrl("http://msdn.microsoft.com/en-us/library/ff625790.aspx", Title = "Customization Element (List)")]
	[XPathAttribute("/Project/BaseTypes/BaseType/MetaData/Fields/Field/Customization", Namespace = "http://schemas.microsoft.com/sharepoint/")]
	[XPathAttribute("/List/MetaData/Fields/Field/Customization", Namespace = "http://schemas.microsoft.com/sharepoint/")]
	public class AppWebCustomizationDefinition
	{
		private AppWebArrayOfPropertyDefinition[] arrayOfPropertyField;
		private string[] textField;

		[XmlElement("ArrayOfProperty")]
		public AppWebArrayOfPropertyDefinition[] ArrayOfProperty
		{
			get { return this.arrayOfPropertyField; }
			set { this.arrayOfPropertyField = value; }
		}

		[XmlText]
		public string[] Text
		{
			get { return this.textField; }
			set { this.textField = value; }
		}
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[XmlType(Namespace = "http://schemas.microsoft.com/sharepoint/AppWeb")]
	[SchemaUrl("http://msdn.microsoft.com/en-us/library/jj583423.aspx", Title = "Default element (Actions element) (WorkflowInfo element) (Action4)")]
	public class AppWebDefaultDefinition : AppWebCamlViewElement
	{
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [XmlType(Namespace = "http://schemas.microsoft.com/sharepoint/AppWeb")]
    [SchemaUrl("http://msdn.microsoft.com/en-us/library/bb263667.aspx", Title = "DocumentTemplate Element (DeploymentManifest)")]
    [XPathAttribute("/Project/DocumentTemplates/DocumentTemplate", Namespace = "http://schemas.microsoft.com/sharepoint/")]
    public class AppWebDocumentTemplateDefinition
    {
        private AppWebDocumentTemplateFileDefinition[] documentTemplateFilesField;
        private string displayNameField;
        private AppWebTRUEFALSE xMLFormField;
        private bool xMLFormFieldSpecified;
        private int typeField;
        private bool typeFieldSpecified;
        private string pathField;
        private string nameField;
        private string descriptionField;
        private AppWebTRUEFALSE defaultField;
        private bool defaultFieldSpecified;

        [XmlArrayItem("DocumentTemplateFile", IsNullable = false)]
        public AppWebDocumentTemplateFileDefinition[] DocumentTemplateFiles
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
        public AppWebTRUEFALSE XMLForm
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
        public AppWebTRUEFALSE Default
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

    [System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [XmlType(Namespace = "http://schemas.microsoft.com/sharepoint/AppWeb")]
    [SchemaUrl("http://msdn.microsoft.com/en-us/library/ms416769.aspx", Title = "DocumentTemplateFile Element (Site)")]
    [XPathAttribute("/Project/DocumentTemplates/DocumentTemplate/DocumentTemplateFiles/DocumentTemplateFile", Namespace = "http://schemas.microsoft.com/sharepoint/")]
    public class AppWebDocumentTemplateFileDefinition
    {
        private string targetNameField;
        private string nameField;
        private AppWebTRUEFALSE defaultField;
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
        public AppWebTRUEFALSE Default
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
