using System;
using System.Xml.Serialization;
using System.Diagnostics;
using System.CodeDom.Compiler;
using System.ComponentModel;

namespace OBNOZO.Sdk.Model
{
    /// <summary>
    /// AddContentTypeField Element (Feature)
    /// </summary>
	[Serializable()]
    [GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPathAttribute("/Feature/UpgradeActions/AddContentTypeField", Namespace = "http://schemas.microsoft.com/sharepoint/")]
    [XPathAttribute("/Feature/UpgradeActions/VersionRange/AddContentTypeField", Namespace = "http://schemas.microsoft.com/sharepoint/")]
    [SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/ff595314.aspx", Title = "AddContentTypeField Element (Feature)")]
    public class AddContentTypeFieldDefinition {
        
		private string contentTypeIdField;
        
        private string fieldIdField;
        
        private TRUEFALSE pushDownField;
        
        private bool pushDownFieldSpecified;

		[XmlAttributeAttribute()]
        public string ContentTypeId 
		{
            get 
			{
                return this.contentTypeIdField;
            }
            set 
			{
                this.contentTypeIdField = value;
            }
        }
        
        [XmlAttributeAttribute()]
        public string FieldId 
		{
            get 
			{
                return this.fieldIdField;
            }
            set 
			{
                this.fieldIdField = value;
            }
        }
        
        [XmlAttributeAttribute()]
        public TRUEFALSE PushDown 
		{
            get 
			{
                return this.pushDownField;
            }
            set 
			{
                this.pushDownField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        public bool PushDownSpecified 
		{
            get 
			{
                return this.pushDownFieldSpecified;
            }
            set 
			{
                this.pushDownFieldSpecified = value;
            }
        }
    }
}
