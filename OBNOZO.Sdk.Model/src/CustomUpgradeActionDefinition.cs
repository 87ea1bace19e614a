using System;
using System.Xml.Serialization;
using System.Diagnostics;
using System.CodeDom.Compiler;
using System.ComponentModel;

namespace OBNOZO.Sdk.Model
{
    /// <summary>
    /// CustomUpgradeAction Element (Feature)
    /// </summary>
	[Serializable()]
    [GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPathAttribute("/Feature/UpgradeActions/CustomUpgradeAction", Namespace = "http://schemas.microsoft.com/sharepoint/")]
    [XPathAttribute("/Feature/UpgradeActions/VersionRange/CustomUpgradeAction", Namespace = "http://schemas.microsoft.com/sharepoint/")]
    [SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/ff595302.aspx", Title = "CustomUpgradeAction Element (Feature)")]
    public class CustomUpgradeActionDefinition {
        
		private ParameterDefinition[] parametersField;
        
        private string nameField;

        [XmlArrayItemAttribute("Parameter", IsNullable=false)]
        public ParameterDefinition[] Parameters 
		{
            get 
			{
                return this.parametersField;
            }
            set 
			{
                this.parametersField = value;
            }
        }
        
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
    }
}
