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
	[XmlTypeAttribute (Namespace="http://schemas.microsoft.com/sharepoint/")]
	[SchemaUrlAttribute ("http://msdn.microsoft.com/en-us/library/jj583372.aspx", Title="DataSource element (dataSourcesType complexType) (Action4)")]
	[XPathAttribute ("/Elements/WorkflowActions/Action/DataSources/DataSource", Namespace="http://schemas.microsoft.com/sharepoint/")]
	[XPathAttribute ("/Elements/WorkflowActions4/Action/DataSources/DataSource", Namespace="http://schemas.microsoft.com/sharepoint/")]
	public class dataSourceType {
		
		private dataSourceTypeSchemaSource schemaSourceField;
		
		private dataSourceTypeEvaluation evaluationField;
		
		private string internalNameField;
		
		private string nameField;
		
		private string namePropertyField;
		
		public dataSourceTypeSchemaSource SchemaSource {
			get {
				return this.schemaSourceField;
			}
			set {
				this.schemaSourceField = value;
			}
		}
		
		public dataSourceTypeEvaluation Evaluation {
			get {
				return this.evaluationField;
			}
			set {
				this.evaluationField = value;
			}
		}
		
		[XmlAttributeAttribute ()]
		public string InternalName {
			get {
				return this.internalNameField;
			}
			set {
				this.internalNameField = value;
			}
		}
		
		[XmlAttributeAttribute ()]
		public string Name {
			get {
				return this.nameField;
			}
			set {
				this.nameField = value;
			}
		}
		
		[XmlAttributeAttribute ()]
		public string NameProperty {
			get {
				return this.namePropertyField;
			}
			set {
				this.namePropertyField = value;
			}
		}
	}
}
