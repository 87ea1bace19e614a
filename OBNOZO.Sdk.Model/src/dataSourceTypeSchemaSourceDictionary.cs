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
	[SchemaUrlAttribute ("http://msdn.microsoft.com/en-us/library/jj583421.aspx", Title="Dictionary element (SchemaSource element) (dataSourceType complexType) (Action4)")]
	[XPathAttribute ("/Elements/WorkflowActions/Action/DataSources/DataSource/SchemaSource/Dictionary", Namespace="http://schemas.microsoft.com/sharepoint/")]
	[XPathAttribute ("/Elements/WorkflowActions4/Action/DataSources/DataSource/SchemaSource/Dictionary", Namespace="http://schemas.microsoft.com/sharepoint/")]
	public class dataSourceTypeSchemaSourceDictionary {
		
		private string valueFromField;
		
		[XmlAttributeAttribute ()]
		public string ValueFrom {
			get {
				return this.valueFromField;
			}
			set {
				this.valueFromField = value;
			}
		}
	}
}
