using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Diagnostics;
using System.CodeDom.Compiler;
using System.ComponentModel;

namespace OBNOZO.Sdk.Model
{
    /// <summary>
    /// CHOICES Element (List)
    /// </summary>
	[Serializable()]
    [GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPathAttribute("/List/MetaData/Fields/Field/CHOICES", Namespace = "http://schemas.microsoft.com/sharepoint/")]
    [XPathAttribute("/Project/BaseTypes/BaseType/MetaData/Fields/Field/CHOICES", Namespace = "http://schemas.microsoft.com/sharepoint/")]
    [SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/ms441157.aspx", Title = "CHOICES Element (List)")]
    public class CHOICEDEFINITIONS {
        
		private CHOICEDEFINITION[] cHOICEField;
        
        private string[] textField;

		[XmlElementAttribute("CHOICE")]
        public CHOICEDEFINITION[] CHOICE 
		{
            get 
			{
                return this.cHOICEField;
            }
            set 
			{
                this.cHOICEField = value;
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
