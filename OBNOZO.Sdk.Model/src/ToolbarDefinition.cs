using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Diagnostics;
using System.CodeDom.Compiler;
using System.ComponentModel;

namespace OBNOZO.Sdk.Model
{
    /// <summary>
    /// Toolbar Element (DeploymentManifest - SPWebPart)
    /// </summary>
	[Serializable()]
    [GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPathAttribute("/List/MetaData/Toolbar", Namespace = "http://schemas.microsoft.com/sharepoint/")]
    [XPathAttribute("/List/MetaData/Views/View/Toolbar", Namespace = "http://schemas.microsoft.com/sharepoint/")]
    [XPathAttribute("/Project/BaseTypes/BaseType/MetaData/Toolbar", Namespace = "http://schemas.microsoft.com/sharepoint/")]
    [XPathAttribute("/Project/BaseTypes/BaseType/MetaData/Views/View/Toolbar", Namespace = "http://schemas.microsoft.com/sharepoint/")]
    [SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/bb266293.aspx", Title = "Toolbar Element (DeploymentManifest - SPWebPart)")]
    public class ToolbarDefinition : CamlViewRoot {
        
		private ToolbarPosition positionField;
        
        private bool positionFieldSpecified;
        
        private ToolbarType typeField;
        
        private bool typeFieldSpecified;

		[XmlAttributeAttribute()]
        public ToolbarPosition Position 
		{
            get 
			{
                return this.positionField;
            }
            set 
			{
                this.positionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        public bool PositionSpecified 
		{
            get 
			{
                return this.positionFieldSpecified;
            }
            set 
			{
                this.positionFieldSpecified = value;
            }
        }
        
        [XmlAttributeAttribute()]
        public ToolbarType Type 
		{
            get 
			{
                return this.typeField;
            }
            set 
			{
                this.typeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        public bool TypeSpecified 
		{
            get 
			{
                return this.typeFieldSpecified;
            }
            set 
			{
                this.typeFieldSpecified = value;
            }
        }
    }
}
