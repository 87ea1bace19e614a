using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Diagnostics;
using System.CodeDom.Compiler;
using System.ComponentModel;

namespace OBNOZO.Sdk.Model
{
    /// <summary>
    /// MAPPING Element (List)
    /// </summary>
	[Serializable()]
    [GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPathAttribute("/List/MetaData/Fields/Field/MAPPINGS/MAPPING", Namespace = "http://schemas.microsoft.com/sharepoint/")]
    [XPathAttribute("/Project/BaseTypes/BaseType/MetaData/Fields/Field/MAPPINGS/MAPPING", Namespace = "http://schemas.microsoft.com/sharepoint/")]
    [SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/aa979503.aspx", Title = "MAPPING Element (List)")]
    public class MAPPINGDEFINITION {
        
		private string valueField;
        
        private string value1Field;

		[XmlAttributeAttribute()]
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
        
        [XmlTextAttribute()]
        public string Value1 
		{
            get 
			{
                return this.value1Field;
            }
            set 
			{
                this.value1Field = value;
            }
        }
    }
}
