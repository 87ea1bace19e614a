namespace OBNOZO.Sdk.Model.Apps {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [OBNOZO.Sdk.XPathAttribute("/Elements/Workflow", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DescriptionAttribute("Workflow")]
    [System.ComponentModel.CategoryAttribute("Workflows")]
    [OBNOZO.Sdk.SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/aa543564.aspx", Title="Workflow Element (Elements)")]
    [OBNOZO.Sdk.SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/aa543564.aspx")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sharepoint/AppWeb")]
    public class AppWebWorkflowDefinition : AppWebElementManifestChild, OBNOZO.Sdk.Dependencies.IDependencyInformationProvider, IElementSummaryProvider {
        
        private object associationDataField;
        
        private AppWebWorkflowMetadata metaDataField;
        
        private object categoriesField;
        
        private string[] textField;
        
        private string titleField;
        
        private string nameField;
        
        private string descriptionField;
        
        private string idField;
        
        private string associationUrlField;
        
        private string instantiationUrlField;
        
        private string modificationUrlField;
        
        private string statusUrlField;
        
        private string taskListContentTypeIdField;
        
        public AppWebWorkflowDefinition() {
        }
        
        public object AssociationData {
            get {
                return this.associationDataField;
            }
            set {
                this.associationDataField = value;
            }
        }
        
        public AppWebWorkflowMetadata MetaData {
            get {
                return this.metaDataField;
            }
            set {
                this.metaDataField = value;
            }
        }
        
        public object Categories {
            get {
                return this.categoriesField;
            }
            set {
                this.categoriesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlTextAttribute()]
        public string[] Text {
            get {
                return this.textField;
            }
            set {
                this.textField = value;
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
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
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
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string AssociationUrl {
            get {
                return this.associationUrlField;
            }
            set {
                this.associationUrlField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string InstantiationUrl {
            get {
                return this.instantiationUrlField;
            }
            set {
                this.instantiationUrlField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ModificationUrl {
            get {
                return this.modificationUrlField;
            }
            set {
                this.modificationUrlField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string StatusUrl {
            get {
                return this.statusUrlField;
            }
            set {
                this.statusUrlField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string TaskListContentTypeId {
            get {
                return this.taskListContentTypeIdField;
            }
            set {
                this.taskListContentTypeIdField = value;
            }
        }
        
        /// <summary>
        /// Retrieve summary of the element for error lookup
        /// </summary>
        public override OBNOZO.Sdk.Model.ElementSummary GetSummary(string affectedProperty, bool withLineInfo = true) {
            return BuildSummary(Name, "@AssociationData - " + Id, affectedProperty, withLineInfo);
        }
        
        /// <summary>
        /// The unique identifier for this package / SP Application Component to be used for dependency management
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string UniqueIdentifier
        {
            get
            {
                return OBNOZO.Sdk.Dependencies.DependencyHelper.MakeSafeUniqueIdentifier(this, Id, Name);
            }
        }

        public bool IsSameId(string id)
        {
            return false;
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.Collections.Generic.Dictionary<string, string> DisplayProperties
        {
            get
            {
                return new System.Collections.Generic.Dictionary<string, string>
                {
                    { "Title", this.Title},
                    { Constants.ResourcePropertyKeys.DescriptionProperty, this.Description},
                    { "Id", this.Id}
                };
            }
        }
    }
}
