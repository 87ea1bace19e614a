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
	[SchemaUrlAttribute ("http://msdn.microsoft.com/en-us/library/gg575565.aspx", Title="DataSourceRef Element (WorkflowInfo)")]
	[XPathAttribute ("/Elements/WorkflowActions/Action/RuleDesigner/FieldBind/DataSourceRef", Namespace="http://schemas.microsoft.com/sharepoint/")]
	[XPathAttribute ("/Elements/WorkflowActions4/Action/RuleDesigner/FieldBind/DataSourceRef", Namespace="http://schemas.microsoft.com/sharepoint/")]
	public class ruleDesignerTypeFieldBindDataSourceRef {
		
		private string refField;
		
		[XmlAttributeAttribute ()]
		public string Ref {
			get {
				return this.refField;
			}
			set {
				this.refField = value;
			}
		}
	}
}
