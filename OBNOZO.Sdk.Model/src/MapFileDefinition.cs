using System;
using System.Xml.Serialization;
using System.Diagnostics;
using System.CodeDom.Compiler;
using System.ComponentModel;

namespace OBNOZO.Sdk.Model
{
    /// <summary>
    /// MapFile Element (Feature)
    /// </summary>
	[Serializable()]
    [GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPathAttribute("/Feature/UpgradeActions/MapFile", Namespace = "http://schemas.microsoft.com/sharepoint/")]
    [XPathAttribute("/Feature/UpgradeActions/VersionRange/MapFile", Namespace = "http://schemas.microsoft.com/sharepoint/")]
    [SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/ff595311.aspx", Title = "MapFile Element (Feature)")]
    public class MapFileDefinition {
        
		private string fromPathField;
        
        private string toPathField;

		[XmlAttributeAttribute()]
        public string FromPath 
		{
            get 
			{
                return this.fromPathField;
            }
            set 
			{
                this.fromPathField = value;
            }
        }
        
        [XmlAttributeAttribute()]
        public string ToPath 
		{
            get 
			{
                return this.toPathField;
            }
            set 
			{
                this.toPathField = value;
            }
        }
    }
}
