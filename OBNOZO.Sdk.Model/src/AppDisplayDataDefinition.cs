using System;
using System.Xml.Serialization;
using System.Diagnostics;
using System.CodeDom.Compiler;
using System.ComponentModel;

namespace OBNOZO.Sdk.Model
{
	[Serializable()]
    [GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sharepoint/")]
    public class AppDisplayDataDefinition {
        
		private string thumbnailUrlField;
        
        private string launchUrlField;

		[XmlAttributeAttribute()]
        public string ThumbnailUrl 
		{
            get 
			{
                return this.thumbnailUrlField;
            }
            set 
			{
                this.thumbnailUrlField = value;
            }
        }
        
        [XmlAttributeAttribute()]
        public string LaunchUrl 
		{
            get 
			{
                return this.launchUrlField;
            }
            set 
			{
                this.launchUrlField = value;
            }
        }
    }
}
