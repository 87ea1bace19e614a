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
    /// Customization Element (List)
    /// </summary>
	[Serializable()]
    [GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPathAttribute("/List/MetaData/Fields/Field/Customization", Namespace = "http://schemas.microsoft.com/sharepoint/")]
    [XPathAttribute("/Project/BaseTypes/BaseType/MetaData/Fields/Field/Customization", Namespace = "http://schemas.microsoft.com/sharepoint/")]
    [SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/ff625790.aspx", Title = "Customization Element (List)")]
    public class CustomizationDefinition {
        
		private ArrayOfPropertyDefinition[] arrayOfPropertyField;
        
        private string[] textField;

		[XmlElementAttribute("ArrayOfProperty")]
        [DoNotIterateAttribute()]
        public ArrayOfPropertyDefinition[] ArrayOfProperty 
		{
            get 
			{
                return this.arrayOfPropertyField;
            }
            set 
			{
                this.arrayOfPropertyField = value;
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
