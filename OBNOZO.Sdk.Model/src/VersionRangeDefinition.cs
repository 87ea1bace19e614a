using System;
using System.Xml.Serialization;
using System.Diagnostics;
using System.CodeDom.Compiler;
using System.ComponentModel;

namespace OBNOZO.Sdk.Model
{
    /// <summary>
    /// VersionRange Element (Feature)
    /// </summary>
	[Serializable()]
    [GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPathAttribute("/Feature/UpgradeActions/VersionRange", Namespace = "http://schemas.microsoft.com/sharepoint/")]
    [SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/ff595315.aspx", Title = "VersionRange Element (Feature)")]
    public class VersionRangeDefinition {
        
		private CustomUpgradeActionDefinition[] customUpgradeActionField;
        
        private ElementManifestReferences[] applyElementManifestsField;
        
        private AddContentTypeFieldDefinition[] addContentTypeFieldField;
        
        private MapFileDefinition[] mapFileField;
        
        private string beginVersionField;
        
        private string endVersionField;

		[XmlElementAttribute("CustomUpgradeAction")]
        public CustomUpgradeActionDefinition[] CustomUpgradeAction 
		{
            get 
			{
                return this.customUpgradeActionField;
            }
            set 
			{
                this.customUpgradeActionField = value;
            }
        }
        
        [XmlElementAttribute("ApplyElementManifests")]
        public ElementManifestReferences[] ApplyElementManifests 
		{
            get 
			{
                return this.applyElementManifestsField;
            }
            set 
			{
                this.applyElementManifestsField = value;
            }
        }
        
        [XmlElementAttribute("AddContentTypeField")]
        public AddContentTypeFieldDefinition[] AddContentTypeField 
		{
            get 
			{
                return this.addContentTypeFieldField;
            }
            set 
			{
                this.addContentTypeFieldField = value;
            }
        }
        
        [XmlElementAttribute("MapFile")]
        public MapFileDefinition[] MapFile 
		{
            get 
			{
                return this.mapFileField;
            }
            set 
			{
                this.mapFileField = value;
            }
        }
        
        [XmlAttributeAttribute()]
        public string BeginVersion 
		{
            get 
			{
                return this.beginVersionField;
            }
            set 
			{
                this.beginVersionField = value;
            }
        }
        
        [XmlAttributeAttribute()]
        public string EndVersion 
		{
            get 
			{
                return this.endVersionField;
            }
            set 
			{
                this.endVersionField = value;
            }
        }
    }
}
