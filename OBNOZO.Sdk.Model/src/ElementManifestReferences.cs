using System;
using System.Xml.Serialization;
using System.Diagnostics;
using System.CodeDom.Compiler;
using System.ComponentModel;

namespace OBNOZO.Sdk.Model
{
    /// <summary>
    /// ApplyElementManifests Element (Feature)
    /// </summary>
	[Serializable()]
    [GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPathAttribute("/Feature/ElementManifests", Namespace = "http://schemas.microsoft.com/sharepoint/")]
    [XPathAttribute("/Feature/UpgradeActions/ApplyElementManifests", Namespace = "http://schemas.microsoft.com/sharepoint/")]
    [XPathAttribute("/Feature/UpgradeActions/VersionRange/ApplyElementManifests", Namespace = "http://schemas.microsoft.com/sharepoint/")]
    [SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/ff595313.aspx", Title = "ApplyElementManifests Element (Feature)")]
    [SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/ms476791.aspx", Title = "ElementManifests Element (Feature)")]
    public class ElementManifestReferences {
        
		private ElementManifestReference[] itemsField;
        
        private ItemsChoiceType5[] itemsElementNameField;

		[XmlElementAttribute("ElementFile", typeof(ElementManifestReference))]
        [XmlElementAttribute("ElementManifest", typeof(ElementManifestReference))]
        [XmlChoiceIdentifierAttribute("ItemsElementName")]
        public ElementManifestReference[] Items 
		{
            get 
			{
                return this.itemsField;
            }
            set 
			{
                this.itemsField = value;
            }
        }
        
        [XmlElementAttribute("ItemsElementName")]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemsChoiceType5[] ItemsElementName 
		{
            get 
			{
                return this.itemsElementNameField;
            }
            set 
			{
                this.itemsElementNameField = value;
            }
        }
    }
}
