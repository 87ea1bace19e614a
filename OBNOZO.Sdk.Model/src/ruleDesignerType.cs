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
	[SchemaUrlAttribute ("http://msdn.microsoft.com/en-us/library/jj583390.aspx", Title="RuleDesigner element (defaultElementType complexType) (Action4)")]
	[XPathAttribute ("/Elements/WorkflowActions/Action/RuleDesigner", Namespace="http://schemas.microsoft.com/sharepoint/")]
	[XPathAttribute ("/Elements/WorkflowActions4/Action/RuleDesigner", Namespace="http://schemas.microsoft.com/sharepoint/")]
	public class ruleDesignerType {
		
		private ruleDesignerTypeFieldBind[] fieldBindField;
		
		private string sentenceField;
		
		[XmlElementAttribute ("FieldBind")]
		public ruleDesignerTypeFieldBind[] FieldBind {
			get {
				return this.fieldBindField;
			}
			set {
				this.fieldBindField = value;
			}
		}
		
		[XmlAttributeAttribute ()]
		public string Sentence {
			get {
				return this.sentenceField;
			}
			set {
				this.sentenceField = value;
			}
		}
	}
}
