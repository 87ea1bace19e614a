using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Diagnostics;
using System.CodeDom.Compiler;
using System.ComponentModel;

namespace OBNOZO.Sdk.Model
{
    /// <summary>
    /// Validation Element (List)
    /// </summary>
	[Serializable()]
    [GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPathAttribute("/List/MetaData/Fields/Field/Validation", Namespace = "http://schemas.microsoft.com/sharepoint/")]
    [XPathAttribute("/List/MetaData/Validation", Namespace = "http://schemas.microsoft.com/sharepoint/")]
    [XPathAttribute("/Project/BaseTypes/BaseType/MetaData/Fields/Field/Validation", Namespace = "http://schemas.microsoft.com/sharepoint/")]
    [XPathAttribute("/Project/BaseTypes/BaseType/MetaData/Validation", Namespace = "http://schemas.microsoft.com/sharepoint/")]
    [SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/ff625788.aspx", Title = "Validation Element (List)")]
    public class ValidationDefinition {
        
		private string messageField;
        
        private string scriptField;
        
        private string valueField;

		[XmlAttributeAttribute()]
        public string Message 
		{
            get 
			{
                return this.messageField;
            }
            set 
			{
                this.messageField = value;
            }
        }
        
        [XmlAttributeAttribute()]
        public string Script 
		{
            get 
			{
                return this.scriptField;
            }
            set 
			{
                this.scriptField = value;
            }
        }
        
        [XmlTextAttribute()]
        public string Value 
		{
            get 
			{
                return this.valueField;
            }
            set 
			{
                this.valueField = value;
            }
        }
    }
}
