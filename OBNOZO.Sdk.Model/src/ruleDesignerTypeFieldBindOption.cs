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
	[SchemaUrlAttribute ("http://msdn.microsoft.com/en-us/library/jj583400.aspx", Title="Option element (FieldBind element) (ruleDesignerType complexType) (Action4)")]
	[XPathAttribute ("/Elements/WorkflowActions/Action/RuleDesigner/FieldBind/Option", Namespace="http://schemas.microsoft.com/sharepoint/")]
	[XPathAttribute ("/Elements/WorkflowActions4/Action/RuleDesigner/FieldBind/Option", Namespace="http://schemas.microsoft.com/sharepoint/")]
	public class ruleDesignerTypeFieldBindOption {
		
		private string nameField;
		
		private string valueField;
		
		private string typeFilterField;
		
		private string unaryHidesField;
		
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
		public string Value {
			get {
				return this.valueField;
			}
			set {
				this.valueField = value;
			}
		}
		
		[XmlAttributeAttribute ()]
		public string TypeFilter {
			get {
				return this.typeFilterField;
			}
			set {
				this.typeFilterField = value;
			}
		}
		
		[XmlAttributeAttribute ()]
		public string UnaryHides {
			get {
				return this.unaryHidesField;
			}
			set {
				this.unaryHidesField = value;
			}
		}
	}
}
