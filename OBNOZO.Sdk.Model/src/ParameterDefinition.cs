using System;
using System.Xml.Serialization;
using System.Diagnostics;
using System.CodeDom.Compiler;
using System.ComponentModel;

namespace OBNOZO.Sdk.Model
{
    /// <summary>
    /// Parameter element (coercionParametersType complexType) (Action4)
    /// </summary>
	[Serializable()]
    [GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPathAttribute("/Feature/UpgradeActions/CustomUpgradeAction/Parameters/Parameter", Namespace = "http://schemas.microsoft.com/sharepoint/")]
    [XPathAttribute("/Feature/UpgradeActions/VersionRange/CustomUpgradeAction/Parameters/Parameter", Namespace = "http://schemas.microsoft.com/sharepoint/")]
    [SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/jj583436.aspx", Title = "Parameter element (coercionParametersType complexType) (Action4)")]
    public class ParameterDefinition {
        
		private string nameField;
        
        private string[] textField;

		[XmlAttributeAttribute()]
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
