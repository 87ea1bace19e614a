namespace OBNOZO.Sdk.Model.Apps {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DescriptionAttribute("Workflow Assocation")]
    [System.ComponentModel.CategoryAttribute("Workflow Assocations")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sharepoint/AppWeb")]
    public class AppWebWorkflowAssociationDefinition : AppWebElementManifestChild, OBNOZO.Sdk.Dependencies.IDependencyInformationProvider, IElementSummaryProvider {
        
        private string idField;
        
        private string nameField;
        
        private string descriptionField;
        
        private string baseTemplateIdField;
        
        private string parentContentTypeField;
        
        private string parentListField;
        
        private AppWebTRUEFALSE parentWebField;
        
        private bool parentWebFieldSpecified;
        
        private AppWebTRUEFALSE rootWebOnlyField;
        
        private bool rootWebOnlyFieldSpecified;
        
        private string taskListField;
        
        private string taskListTitleField;
        
        private string historyListField;
        
        private string historyListTitleField;
        
        private AppWebTRUEFALSE statusColumnShownField;
        
        private bool statusColumnShownFieldSpecified;
        
        private string internalNameStatusFieldField;
        
        private string requireManagePermissionField;
        
        private int configurationField;
        
        private bool configurationFieldSpecified;
        
        private string associationDataField;

        private string categoryNameField;

        private string contentTypeNameField;

        private string contentTypeIdField;

        public AppWebWorkflowAssociationDefinition() {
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
        public string BaseTemplateId {
            get {
                return this.baseTemplateIdField;
            }
            set {
                this.baseTemplateIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ParentContentType {
            get {
                return this.parentContentTypeField;
            }
            set {
                this.parentContentTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ParentList {
            get {
                return this.parentListField;
            }
            set {
                this.parentListField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public AppWebTRUEFALSE ParentWeb {
            get {
                return this.parentWebField;
            }
            set {
                this.parentWebField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ParentWebSpecified {
            get {
                return this.parentWebFieldSpecified;
            }
            set {
                this.parentWebFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public AppWebTRUEFALSE RootWebOnly {
            get {
                return this.rootWebOnlyField;
            }
            set {
                this.rootWebOnlyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RootWebOnlySpecified {
            get {
                return this.rootWebOnlyFieldSpecified;
            }
            set {
                this.rootWebOnlyFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string TaskList {
            get {
                return this.taskListField;
            }
            set {
                this.taskListField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string TaskListTitle {
            get {
                return this.taskListTitleField;
            }
            set {
                this.taskListTitleField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string HistoryList {
            get {
                return this.historyListField;
            }
            set {
                this.historyListField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string HistoryListTitle {
            get {
                return this.historyListTitleField;
            }
            set {
                this.historyListTitleField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public AppWebTRUEFALSE StatusColumnShown {
            get {
                return this.statusColumnShownField;
            }
            set {
                this.statusColumnShownField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool StatusColumnShownSpecified {
            get {
                return this.statusColumnShownFieldSpecified;
            }
            set {
                this.statusColumnShownFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string InternalNameStatusField {
            get {
                return this.internalNameStatusFieldField;
            }
            set {
                this.internalNameStatusFieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string RequireManagePermission {
            get {
                return this.requireManagePermissionField;
            }
            set {
                this.requireManagePermissionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int Configuration {
            get {
                return this.configurationField;
            }
            set {
                this.configurationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ConfigurationSpecified {
            get {
                return this.configurationFieldSpecified;
            }
            set {
                this.configurationFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string AssociationData {
            get {
                return this.associationDataField;
            }
            set {
                this.associationDataField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CategoryName {
            get {
                return this.categoryNameField;
            }
            set {
                this.categoryNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ContentTypeName {
            get {
                return this.contentTypeNameField;
            }
            set {
                this.contentTypeNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ContentTypeId {
            get {
                return this.contentTypeIdField;
            }
            set {
                this.contentTypeIdField = value;
            }
        }
        
        /// <summary>
        /// Retrieve summary of the element for error lookup
        /// </summary>
        public override OBNOZO.Sdk.Model.ElementSummary GetSummary(string affectedProperty, bool withLineInfo = true) {
            return BuildSummary(Name, "@Association - " + Id, affectedProperty, withLineInfo);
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
                    { "Title", this.Name},
                    { Constants.ResourcePropertyKeys.DescriptionProperty, this.Description},
                    { "Id", this.Id}
                };
            }
        }
    }
}
