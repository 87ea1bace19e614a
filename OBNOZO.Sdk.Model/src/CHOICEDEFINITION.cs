using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Diagnostics;
using System.CodeDom.Compiler;
using System.ComponentModel;

namespace OBNOZO.Sdk.Model
{
    /// <summary>
    /// CHOICE Element (List)
    /// </summary>
	[Serializable()]
    [GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPathAttribute("/List/MetaData/Fields/Field/CHOICES/CHOICE", Namespace = "http://schemas.microsoft.com/sharepoint/")]
    [XPathAttribute("/Project/BaseTypes/BaseType/MetaData/Fields/Field/CHOICES/CHOICE", Namespace = "http://schemas.microsoft.com/sharepoint/")]
    [SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/ms439235.aspx", Title = "CHOICE Element (List)")]
    public class CHOICEDEFINITION {
        
		private System.Xml.XmlAttribute[] anyAttrField;
        
        private string[] textField;

		[XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr 
		{
            get 
			{
                return this.anyAttrField;
            }
            set 
			{
                this.anyAttrField = value;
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
