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
	[SchemaUrlAttribute ("http://msdn.microsoft.com/en-us/library/gg597256.aspx", Title="WorkflowActions Element (WorkflowActions)")]
	[XPathAttribute ("/Elements/WorkflowActions", Namespace="http://schemas.microsoft.com/sharepoint/")]
	[XPathAttribute ("/Elements/WorkflowActions4", Namespace="http://schemas.microsoft.com/sharepoint/")]
	public class WorkflowActionsDefinition {
		
		private actionType[] actionField;
		
		[XmlElementAttribute ("Action")]
		public actionType[] Action {
			get {
				return this.actionField;
			}
			set {
				this.actionField = value;
			}
		}
	}
}
