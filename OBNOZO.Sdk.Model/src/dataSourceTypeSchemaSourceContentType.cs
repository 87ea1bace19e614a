namespace OBNOZO.Sdk.Model
{
	using System;
	using System.CodeDom.Compiler;
	using System.Diagnostics;
	using System.Xml.Serialization;
	using System.ComponentModel;
	
	[GeneratedCodeAttribute ("OBNOZO.XsdGenerator", "1.0.0.0")]
	[DebuggerStepThroughAttribute ()]
	[DesignerCategoryAttribute ("code")]
	[SerializableAttribute ()]
	[XmlTypeAttribute (AnonymousType=true, Namespace="http://schemas.microsoft.com/sharepoint/")]
	[SchemaUrlAttribute ("http://msdn.microsoft.com/en-us/library/aa544268.aspx", Title="ContentType Element (ContentType)")]
	[XPathAttribute ("/Elements/WorkflowActions/Action/DataSources/DataSource/SchemaSource/ContentType", Namespace="http://schemas.microsoft.com/sharepoint/")]
	[XPathAttribute ("/Elements/WorkflowActions4/Action/DataSources/DataSource/SchemaSource/ContentType", Namespace="http://schemas.microsoft.com/sharepoint/")]
	public class dataSourceTypeSchemaSourceContentType {
		
		private string iDFromField;
		
		[XmlAttributeAttribute ()]
		public string IDFrom {
			get {
				return this.iDFromField;
			}
			set {
				this.iDFromField = value;
			}
		}
	}
}
