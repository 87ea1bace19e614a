namespace OBNOZO.Sdk.Model.Apps {
    
    
    /// <summary>
    /// MetaData Element (Workflow)
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sharepoint/AppWeb")]
    [OBNOZO.Sdk.XPathAttribute("/List/MetaData", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPathAttribute("/Project/BaseTypes/BaseType/MetaData", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.SchemaUrlAttribute(@"http://msdn.microsoft.com/en-us/library/aa544212.aspx", Title=@"MetaData Element (Workflow)")]
    public class AppWebListMetaDataDefinition {

        private AppWebFieldDefinitions fieldsField;

        private AppWebFormDefinition[] formsField;

        private AppWebListMetaDataDefault defaultField;

        private string defaultDescriptionField;

        private AppWebViewDefinition[] viewsField;

        private AppWebToolbarDefinition toolbarField;

        private AppWebContentTypeReferences contentTypesField;

        private AppWebValidationDefinition validationField;

        public AppWebListMetaDataDefinition() {
        }
        
        public AppWebFieldDefinitions Fields
        {
            get
            {
                return this.fieldsField;
            }
            set
            {
                this.fieldsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("Form", IsNullable=false)]
        public AppWebFormDefinition[] Forms
        {
            get
            {
                return this.formsField;
            }
            set
            {
                this.formsField = value;
            }
        }
        
        public AppWebListMetaDataDefault Default
        {
            get
            {
                return this.defaultField;
            }
            set
            {
                this.defaultField = value;
            }
        }
        
        public string DefaultDescription
        {
            get
            {
                return this.defaultDescriptionField;
            }
            set
            {
                this.defaultDescriptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("View", IsNullable=false)]
        [OBNOZO.Sdk.Utilities.DoNotIterateAttribute()]
        public AppWebViewDefinition[] Views
        {
            get
            {
                return this.viewsField;
            }
            set
            {
                this.viewsField = value;
            }
        }
        
        public AppWebToolbarDefinition Toolbar {
            get {
                return this.toolbarField;
            }
            set {
                this.toolbarField = value;
            }
        }
        
        public AppWebContentTypeReferences ContentTypes
        {
            get
            {
                return this.contentTypesField;
            }
            set
            {
                this.contentTypesField = value;
            }
        }
        
        public AppWebValidationDefinition Validation {
            get {
                return this.validationField;
            }
            set {
                this.validationField = value;
            }
        }
    }
}
