namespace OBNOZO.Sdk.Model
{
    using OBNOZO.Sdk.Attributes;
    using OBNOZO.Sdk.Dependencies;
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Xml.Serialization;

    [GeneratedCode("OBNOZO.XsdGenerator", "1.0.0.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPathAttribute("/Elements/Workflow", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/aa543564.aspx", Title="Workflow Element (Elements)")]
    [CategoryAttribute("Workflows")]
    [DescriptionAttribute("Workflow")]
    [SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/aa543564.aspx")]
    public class WorkflowDefinition : ElementManifestChild, IDependencyInformationProvider, IElementSummaryProvider {
        
        private object associationDataField;

        private WorkflowMetadata metaDataField;

        private object categoriesField;

        private string[] textField;

        private string titleField;

        private string nameField;

        private string codeBesideAssemblyField;

        private string codeBesideClassField;

        private string descriptionField;

        private string idField;

        private string engineClassField;

        private string engineAssemblyField;

        private string associationUrlField;

        private string instantiationUrlField;

        private string modificationUrlField;

        private string statusUrlField;

        private string taskListContentTypeIdField;

        private const string XPathTemplate = "/ns:Elements/ns:Workflow[@Id='{0}']";

        public object AssociationData {
            get {
                return this.associationDataField;
            }
            set {
                this.associationDataField = value;
            }
        }
        
        public WorkflowMetadata MetaData {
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
        
        [XmlTextAttribute()]
        public string[] Text {
            get {
                return this.textField;
            }
            set {
                this.textField = value;
            }
        }
        
        [XmlAttributeAttribute()]
        [LocalizablePropertyAttribute()]
        public string Title {
            get {
                return this.titleField;
            }
            set {
                this.titleField = value;
            }
        }
        
        [XmlAttributeAttribute()]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        [XmlAttributeAttribute()]
        public string CodeBesideAssembly {
            get {
                return this.codeBesideAssemblyField;
            }
            set {
                this.codeBesideAssemblyField = value;
            }
        }
        
        [XmlAttributeAttribute()]
        public string CodeBesideClass {
            get {
                return this.codeBesideClassField;
            }
            set {
                this.codeBesideClassField = value;
            }
        }
        
        [XmlAttributeAttribute()]
        [LocalizablePropertyAttribute()]
        public string Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        [XmlAttributeAttribute()]
        public string Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        [XmlAttributeAttribute()]
        public string EngineClass {
            get {
                return this.engineClassField;
            }
            set {
                this.engineClassField = value;
            }
        }
        
        [XmlAttributeAttribute()]
        public string EngineAssembly {
            get {
                return this.engineAssemblyField;
            }
            set {
                this.engineAssemblyField = value;
            }
        }
        
        [XmlAttributeAttribute()]
        public string AssociationUrl {
            get {
                return this.associationUrlField;
            }
            set {
                this.associationUrlField = value;
            }
        }
        
        [XmlAttributeAttribute()]
        public string InstantiationUrl {
            get {
                return this.instantiationUrlField;
            }
            set {
                this.instantiationUrlField = value;
            }
        }
        
        [XmlAttributeAttribute()]
        public string ModificationUrl {
            get {
                return this.modificationUrlField;
            }
            set {
                this.modificationUrlField = value;
            }
        }
        
        [XmlAttributeAttribute()]
        public string StatusUrl {
            get {
                return this.statusUrlField;
            }
            set {
                this.statusUrlField = value;
            }
        }
        
        [XmlAttributeAttribute()]
        public string TaskListContentTypeId {
            get {
                return this.taskListContentTypeIdField;
            }
            set {
                this.taskListContentTypeIdField = value;
            }
        }

        #region ElementManifestChild Members
        public override ElementSummary GetSummary(string affectedProperty, bool withLineInfo = true)
        {
            return BuildSummary(Name, String.Format(XPathTemplate, Id), affectedProperty, withLineInfo);
        }
        #endregion
        #region IDependencyInformationProvider Members

        [XmlIgnore]
        public string UniqueIdentifier
        {
            get { return DependencyHelper.MakeSafeUniqueIdentifier(this, Id, Name); }
        }

        public bool IsSameId(string id)
        {
            if (id == Id)
                return true;
            return false;
        }
        #endregion

        [XmlIgnore]
        public System.Collections.Generic.Dictionary<String, String> DisplayProperties
        {
            get
            {
                return new System.Collections.Generic.Dictionary<String, String> { 
                  { "Title", this.Title }, 
                  { "Description", this.Description }, 
                  { "Id", this.Id } };
            }
        }
    }
}
