namespace OBNOZO.Sdk.Model
{
    using System.Diagnostics;
    using System.Xml.Serialization;

    	[System.Serializable()]
    	[System.Diagnostics.DebuggerStepThrough()]
    	[System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    	[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://schemas.microsoft.com/sharepoint/")]
    [SchemaUrl("http://msdn.microsoft.com/en-us/library/aa543381.aspx", Title = "Folder Element (ContentType)")]
    [SchemaUrl("http://msdn.microsoft.com/en-us/library/bb266275.aspx", Title = "Folder Element (DeploymentManifest)")]
    [OBNOZO.Sdk.XPath("/Project/BaseTypes/BaseType/MetaData/ContentTypes/ContentTypeRef/Folder", Namespace = "http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPath("/List/MetaData/ContentTypes/ContentTypeRef/Folder", Namespace = "http://schemas.microsoft.com/sharepoint/")]
    public class FolderReference
    	{

    		private string targetNameField;

    		public FolderReference()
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
