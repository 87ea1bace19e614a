using System;
using System.Xml.Serialization;
using System.Diagnostics;
using System.CodeDom.Compiler;
using System.ComponentModel;
using OBNOZO.Sdk.Utilities;

namespace OBNOZO.Sdk.Model
{
    /// <summary>
    /// UpgradeActions Element (Feature)
    /// </summary>
	[Serializable()]
    [GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPathAttribute("/Feature/UpgradeActions", Namespace = "http://schemas.microsoft.com/sharepoint/")]
    [SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/ff595308.aspx", Title = "UpgradeActions Element (Feature)")]
    public class UpgradeActionsDefinition {
        
		private object[] itemsField;
        
        private string receiverAssemblyField;
        
        private string receiverClassField;

		[XmlElementAttribute("AddContentTypeField", typeof(AddContentTypeFieldDefinition))]
        [XmlElementAttribute("ApplyElementManifests", typeof(ElementManifestReferences))]
        [XmlElementAttribute("CustomUpgradeAction", typeof(CustomUpgradeActionDefinition))]
        [XmlElementAttribute("MapFile", typeof(MapFileDefinition))]
        [XmlElementAttribute("VersionRange", typeof(VersionRangeDefinition))]
        [DoNotIterateAttribute()]
        public object[] Items 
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

		[XmlAttributeAttribute()]
        public string ReceiverAssembly 
		{
            get 
			{
                return this.receiverAssemblyField;
            }
            set 
			{
                this.receiverAssemblyField = value;
            }
        }
        
        [XmlAttributeAttribute()]
        public string ReceiverClass 
		{
            get 
			{
                return this.receiverClassField;
            }
            set 
			{
                this.receiverClassField = value;
            }
        }
    }
}
