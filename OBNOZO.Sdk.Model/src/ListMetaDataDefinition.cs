using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Diagnostics;
using System.CodeDom.Compiler;
using System.ComponentModel;
using OBNOZO.Sdk.Utilities;

namespace OBNOZO.Sdk.Model
{
    /// <summary>
    /// MetaData Element (Workflow)
    /// </summary>
	[Serializable()]
    [GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPathAttribute("/List/MetaData", Namespace = "http://schemas.microsoft.com/sharepoint/")]
    [XPathAttribute("/Project/BaseTypes/BaseType/MetaData", Namespace = "http://schemas.microsoft.com/sharepoint/")]
    [SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/aa544212.aspx", Title = "MetaData Element (Workflow)")]
    public class ListMetaDataDefinition {
        
		private FieldDefinitions fieldsField;
        
        private FormDefinition[] formsField;
        
        private ListMetaDataDefault defaultField;

		private string defaultDescriptionField;
        
        private ViewDefinition[] viewsField;
        
        private ToolbarDefinition toolbarField;
        
        private ContentTypeReferences contentTypesField;
        
        private ValidationDefinition validationField;

		public FieldDefinitions Fields 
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
        
        [XmlArrayItemAttribute("Form", IsNullable=false)]
        public FormDefinition[] Forms 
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

		public ListMetaDataDefault Default 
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

        [XmlArrayItemAttribute("View", IsNullable=false)]
        [DoNotIterateAttribute()]
        public ViewDefinition[] Views 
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
        
        public ToolbarDefinition Toolbar 
		{
            get 
			{
                return this.toolbarField;
            }
            set 
			{
                this.toolbarField = value;
            }
        }
        
        public ContentTypeReferences ContentTypes 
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
        
        public ValidationDefinition Validation
		{
            get
            {
                return this.validationField;
            }
            set 
			{
                this.validationField = value;
            }
        }
    }
}
