using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Diagnostics;
using System.CodeDom.Compiler;
using System.ComponentModel;

namespace OBNOZO.Sdk.Model
{
    /// <summary>
    /// ArrayOfProperty Element (List)
    /// </summary>
	[Serializable()]
    [GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPathAttribute("/List/MetaData/Fields/Field/Customization/ArrayOfProperty", Namespace = "http://schemas.microsoft.com/sharepoint/")]
    [XPathAttribute("/Project/BaseTypes/BaseType/MetaData/Fields/Field/Customization/ArrayOfProperty", Namespace = "http://schemas.microsoft.com/sharepoint/")]
    [SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/ff625783.aspx", Title = "ArrayOfProperty Element (List)")]
    public class ArrayOfPropertyDefinition {
        
		private PropertyDefinition[] propertyField;
        
        private string[] textField;

		[XmlElementAttribute("Property")]
        public PropertyDefinition[] Property 
		{
            get 
			{
                return this.propertyField;
            }
            set 
			{
                this.propertyField = value;
            }
        }
        
        [XmlTextAttribute()]
        public string[] Text 
		{
            get 
			{
                return this.textField;
            }
            set 
			{
                this.textField = value;
            }
        }
    }
}
