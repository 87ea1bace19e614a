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
	[SchemaUrlAttribute ("http://msdn.microsoft.com/en-us/library/jj583413.aspx", Title="SchemaSource element (dataSourceType complexType) (Action4)")]
	[XPathAttribute ("/Elements/WorkflowActions/Action/DataSources/DataSource/SchemaSource", Namespace="http://schemas.microsoft.com/sharepoint/")]
	[XPathAttribute ("/Elements/WorkflowActions4/Action/DataSources/DataSource/SchemaSource", Namespace="http://schemas.microsoft.com/sharepoint/")]
	public class dataSourceTypeSchemaSource {
		
		private object itemField;
		
		[XmlElementAttribute ("ContentType", typeof(dataSourceTypeSchemaSourceContentType))]
		[XmlElementAttribute ("Dictionary", typeof(dataSourceTypeSchemaSourceDictionary))]
		[XmlElementAttribute ("Fields", typeof(dataSourceTypeSchemaSourceFields))]
		[XmlElementAttribute ("NestedInitiationFieldNodes", typeof(object))]
		public object Item {
			get {
				return this.itemField;
			}
			set {
				this.itemField = value;
			}
		}
	}
}
