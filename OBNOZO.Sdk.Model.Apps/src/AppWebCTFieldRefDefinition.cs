namespace OBNOZO.Sdk.Model.Apps 
{
    using System.Xml.Serialization;
    using OBNOZO.Sdk;
    using Sdk;
    
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sharepoint/AppWeb")]
    [XPath(@"/Project/BaseTypes/BaseType/MetaData/ContentTypes/ContentType/FieldRefs/FieldRef", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPath(@"/List/MetaData/ContentTypes/ContentType/FieldRefs/FieldRef", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPath(@"/Project/BaseTypes/BaseType/MetaData/ContentTypes/ContentType/FieldRefs/RemoveFieldRef", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPath(@"/List/MetaData/ContentTypes/ContentType/FieldRefs/RemoveFieldRef", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [SchemaUrl(@"http://msdn.microsoft.com/en-us/library/aa543602.aspx", Title=@"RemoveFieldRef Element (ContentType)")]
    [XPath(@"/Elements/ContentType/FieldRefs/RemoveFieldRef", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPath(@"/Elements/ContentType/FieldRefs/FieldRef", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [System.ComponentModel.CategoryAttribute("FieldRef")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    public class AppWebCTFieldRefDefinition : ChildItem<AppWebContentTypeDefinition>
    {
        
        private string defaultValueField;
        
        private string descriptionField;
        
        private string displayNameField;
        
        private string formatField;
        
        private AppWebTRUEFALSE filterableField;
        
        private bool filterableFieldSpecified;
        
        private AppWebTRUEFALSE filterableNoRecurrenceField;
        
        private bool filterableNoRecurrenceFieldSpecified;
        
        private AppWebTRUEFALSE fromBaseTypeField;
        
        private bool fromBaseTypeFieldSpecified;
        
        private AppWebTRUEFALSEorResource hiddenField;
        
        private bool hiddenFieldSpecified;
        
        private string idField;
        
        private AppWebTRUEFALSE lockedField;
        
        private bool lockedFieldSpecified;
        
        private string nameField;
        
        private string nodeField;
        
        private long numLinesField;
        
        private bool numLinesFieldSpecified;
        
        private AppWebTRUEFALSE readOnlyField;
        
        private bool readOnlyFieldSpecified;
        
        private AppWebTRUEFALSE readOnlyClientField;
        
        private bool readOnlyClientFieldSpecified;
        
        private AppWebTRUEFALSE requiredField;
        
        private bool requiredFieldSpecified;
        
        private AppWebTRUEFALSE sealedField;
        
        private bool sealedFieldSpecified;
        
        private AppWebTRUEFALSE showInDisplayFormField;
        
        private bool showInDisplayFormFieldSpecified;
        
        private AppWebTRUEFALSE showInEditFormField;
        
        private bool showInEditFormFieldSpecified;
        
        private AppWebTRUEFALSE showInFileDlgField;
        
        private bool showInFileDlgFieldSpecified;
        
        private AppWebTRUEFALSE showInListSettingsField;
        
        private bool showInListSettingsFieldSpecified;
        
        private AppWebTRUEFALSE showInNewFormField;
        
        private bool showInNewFormFieldSpecified;
        
        private AppWebTRUEFALSE sortableField;
        
        private bool sortableFieldSpecified;
        
        private string customizationField;
        
        private string pIAttributeField;
        
        private string pITargetField;
        
        private string primaryPIAttributeField;
        
        private string primaryPITargetField;
        
        private string aggregationField;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DefaultValue
        {
            get
            {
                return this.defaultValueField;
            }
            set
            {
                this.defaultValueField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Description
        {
            get
            {
                return this.descriptionField;
            }
            set
            {
                this.descriptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DisplayName
        {
            get
            {
                return this.displayNameField;
            }
            set
            {
                this.displayNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Format
        {
            get
            {
                return this.formatField;
            }
            set
            {
                this.formatField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public AppWebTRUEFALSE Filterable
        {
            get
            {
                return this.filterableField;
            }
            set
            {
                this.filterableField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FilterableSpecified
        {
            get
            {
                return this.filterableFieldSpecified;
            }
            set
            {
                this.filterableFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public AppWebTRUEFALSE FilterableNoRecurrence
        {
            get
            {
                return this.filterableNoRecurrenceField;
            }
            set
            {
                this.filterableNoRecurrenceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FilterableNoRecurrenceSpecified
        {
            get
            {
                return this.filterableNoRecurrenceFieldSpecified;
            }
            set
            {
                this.filterableNoRecurrenceFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public AppWebTRUEFALSE FromBaseType
        {
            get
            {
                return this.fromBaseTypeField;
            }
            set
            {
                this.fromBaseTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FromBaseTypeSpecified
        {
            get
            {
                return this.fromBaseTypeFieldSpecified;
            }
            set
            {
                this.fromBaseTypeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public AppWebTRUEFALSEorResource Hidden
        {
            get
            {
                return this.hiddenField;
            }
            set
            {
                this.hiddenField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool HiddenSpecified
        {
            get
            {
                return this.hiddenFieldSpecified;
            }
            set
            {
                this.hiddenFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ID
        {
            get
            {
                return this.idField;
            }
            set
            {
                this.idField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public AppWebTRUEFALSE Locked
        {
            get
            {
                return this.lockedField;
            }
            set
            {
                this.lockedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LockedSpecified
        {
            get
            {
                return this.lockedFieldSpecified;
            }
            set
            {
                this.lockedFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Name
        {
            get
            {
                return this.nameField;
            }
            set
            {
                this.nameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Node
        {
            get
            {
                return this.nodeField;
            }
            set
            {
                this.nodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public long NumLines
        {
            get
            {
                return this.numLinesField;
            }
            set
            {
                this.numLinesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NumLinesSpecified
        {
            get
            {
                return this.numLinesFieldSpecified;
            }
            set
            {
                this.numLinesFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public AppWebTRUEFALSE ReadOnly
        {
            get
            {
                return this.readOnlyField;
            }
            set
            {
                this.readOnlyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ReadOnlySpecified
        {
            get
            {
                return this.readOnlyFieldSpecified;
            }
            set
            {
                this.readOnlyFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public AppWebTRUEFALSE ReadOnlyClient
        {
            get
            {
                return this.readOnlyClientField;
            }
            set
            {
                this.readOnlyClientField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ReadOnlyClientSpecified
        {
            get
            {
                return this.readOnlyClientFieldSpecified;
            }
            set
            {
                this.readOnlyClientFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public AppWebTRUEFALSE Required
        {
            get
            {
                return this.requiredField;
            }
            set
            {
                this.requiredField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RequiredSpecified
        {
            get
            {
                return this.requiredFieldSpecified;
            }
            set
            {
                this.requiredFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public AppWebTRUEFALSE Sealed
        {
            get
            {
                return this.sealedField;
            }
            set
            {
                this.sealedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SealedSpecified
        {
            get
            {
                return this.sealedFieldSpecified;
            }
            set
            {
                this.sealedFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public AppWebTRUEFALSE ShowInDisplayForm
        {
            get
            {
                return this.showInDisplayFormField;
            }
            set
            {
                this.showInDisplayFormField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ShowInDisplayFormSpecified
        {
            get
            {
                return this.showInDisplayFormFieldSpecified;
            }
            set
            {
                this.showInDisplayFormFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public AppWebTRUEFALSE ShowInEditForm
        {
            get
            {
                return this.showInEditFormField;
            }
            set
            {
                this.showInEditFormField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ShowInEditFormSpecified
        {
            get
            {
                return this.showInEditFormFieldSpecified;
            }
            set
            {
                this.showInEditFormFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public AppWebTRUEFALSE ShowInFileDlg
        {
            get
            {
                return this.showInFileDlgField;
            }
            set
            {
                this.showInFileDlgField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ShowInFileDlgSpecified
        {
            get
            {
                return this.showInFileDlgFieldSpecified;
            }
            set
            {
                this.showInFileDlgFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public AppWebTRUEFALSE ShowInListSettings
        {
            get
            {
                return this.showInListSettingsField;
            }
            set
            {
                this.showInListSettingsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ShowInListSettingsSpecified
        {
            get
            {
                return this.showInListSettingsFieldSpecified;
            }
            set
            {
                this.showInListSettingsFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public AppWebTRUEFALSE ShowInNewForm
        {
            get
            {
                return this.showInNewFormField;
            }
            set
            {
                this.showInNewFormField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ShowInNewFormSpecified
        {
            get
            {
                return this.showInNewFormFieldSpecified;
            }
            set
            {
                this.showInNewFormFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public AppWebTRUEFALSE Sortable
        {
            get
            {
                return this.sortableField;
            }
            set
            {
                this.sortableField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SortableSpecified
        {
            get
            {
                return this.sortableFieldSpecified;
            }
            set
            {
                this.sortableFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Customization
        {
            get
            {
                return this.customizationField;
            }
            set
            {
                this.customizationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string PIAttribute
        {
            get
            {
                return this.pIAttributeField;
            }
            set
            {
                this.pIAttributeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string PITarget
        {
            get
            {
                return this.pITargetField;
            }
            set
            {
                this.pITargetField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string PrimaryPIAttribute
        {
            get
            {
                return this.primaryPIAttributeField;
            }
            set
            {
                this.primaryPIAttributeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string PrimaryPITarget
        {
            get
            {
                return this.primaryPITargetField;
            }
            set
            {
                this.primaryPITargetField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Aggregation
        {
            get
            {
                return this.aggregationField;
            }
            set
            {
                this.aggregationField = value;
            }
        }
    }
}
