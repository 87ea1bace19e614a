using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace OBNOZO.Sdk.Model
{
	[Serializable()]
    [GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPathAttribute("/Elements/FeatureSiteTemplateAssociation/Property", Namespace = "http://schemas.microsoft.com/sharepoint/")]
    [XPathAttribute("/Feature/Properties/Property", Namespace = "http://schemas.microsoft.com/sharepoint/")]
    [XPathAttribute("/Project/Configurations/Configuration/SiteFeatures/Feature/Properties/Property", Namespace = "http://schemas.microsoft.com/sharepoint/")]
    [XPathAttribute("/Project/Configurations/Configuration/WebFeatures/Feature/Properties/Property", Namespace = "http://schemas.microsoft.com/sharepoint/")]
    public class FeaturePropertyDefinition {
        
		private string keyField;
        
        private string valueField;

		[XmlAttributeAttribute()]
        public string Key 
		{
            get 
			{
                return this.keyField;
            }
            set 
			{
                this.keyField = value;
            }
        }
        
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
    }
}
