using System.Diagnostics;
using System.Xml.Serialization;

namespace OBNOZO.Sdk.Model.Apps
{
	[System.Serializable()]
	[System.Diagnostics.DebuggerStepThrough()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://schemas.microsoft.com/sharepoint/AppWeb")]
    [SchemaUrl("http://msdn.microsoft.com/en-us/library/aa543381.aspx", Title = "Folder Element (ContentType)")]
    [SchemaUrl("http://msdn.microsoft.com/en-us/library/bb266275.aspx", Title = "Folder Element (DeploymentManifest)")]
    [OBNOZO.Sdk.XPath("/Project/BaseTypes/BaseType/MetaData/ContentTypes/ContentTypeRef/Folder", Namespace = "http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPath("/List/MetaData/ContentTypes/ContentTypeRef/Folder", Namespace = "http://schemas.microsoft.com/sharepoint/")]
    public class AppWebFolderReference
	{
		
		private string targetNameField;

		public AppWebFolderReference()
		{
		}

		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string TargetName
		{
			get
			{
				return this.targetNameField;
			}
			set
			{
				this.targetNameField = value;
			}
		}
	}
}
