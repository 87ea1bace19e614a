using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Xml.Serialization;
using OBNOZO.Sdk;
namespace OBNOZO.Sdk.Model.Apps
{
	/// <remarks/>
	[GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
	[DebuggerStepThroughAttribute()]
    [SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/jj997136.aspx", Title="Property element (FeaturePropertyDefinitions complexType) (AppHostWebFeatures)")]
	[XPathAttribute("/Feature/Properties/Property", Namespace="http://schemas.microsoft.com/sharepoint/")]
	[System.SerializableAttribute()]
	[XmlType(Namespace="http://schemas.microsoft.com/sharepoint/HostWeb")]
	public class HostWebFeaturePropertyDefinition
	{
		
		private string keyField;
		private string valueField;
		
		/// <remarks/>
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
		
		/// <remarks/>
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
