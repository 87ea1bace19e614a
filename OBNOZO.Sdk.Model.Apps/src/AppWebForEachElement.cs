using System.Diagnostics;
using System.Xml.Serialization;

namespace OBNOZO.Sdk.Model.Apps
{
	[System.Serializable()]
	[System.Diagnostics.DebuggerStepThrough()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://schemas.microsoft.com/sharepoint/AppWeb")]
    [SchemaUrl("http://msdn.microsoft.com/en-us/library/ms474335.aspx", Title = "ForEach Element (View)")]
    public class AppWebForEachElement : AppWebCamlViewElement
	{
		
		private string selectField;

		public AppWebForEachElement()
		{
		}

		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string Select
		{
			get
			{
				return this.selectField;
			}
			set
			{
				this.selectField = value;
			}
		}
	}
}
