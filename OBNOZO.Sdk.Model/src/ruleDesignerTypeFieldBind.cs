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
	[SchemaUrlAttribute ("http://msdn.microsoft.com/en-us/library/bb897971.aspx", Title="FieldBind Element (WorkflowInfo)")]
	[SchemaUrlAttribute ("http://msdn.microsoft.com/en-us/library/jj583404.aspx", Title="FieldBind element (ruleDesignerType complexType) (Action4)")]
	[XPathAttribute ("/Elements/WorkflowActions/Action/RuleDesigner/FieldBind", Namespace="http://schemas.microsoft.com/sharepoint/")]
	[XPathAttribute ("/Elements/WorkflowActions4/Action/RuleDesigner/FieldBind", Namespace="http://schemas.microsoft.com/sharepoint/")]
	public class ruleDesignerTypeFieldBind {
		
		private object[] itemsField;
		
		private string fieldField;
		
		private string textField;
		
		private string idField;
		
		private ruleDesignerTypeFieldBindDesignerType designerTypeField;
		
		private string operatorTypeFromField;
		
		private string typeFromField;
		
		private bool functionField;
		
		private string valueField;
		
		public ruleDesignerTypeFieldBind() {
			this.functionField = false;
		}
		
		[XmlElementAttribute ("DataSourceRef", typeof(ruleDesignerTypeFieldBindDataSourceRef))]
		[XmlElementAttribute ("Option", typeof(ruleDesignerTypeFieldBindOption))]
		public object[] Items {
			get {
				return this.itemsField;
			}
			set {
				this.itemsField = value;
			}
		}
		
		[XmlAttributeAttribute ()]
		public string Field {
			get {
				return this.fieldField;
			}
			set {
				this.fieldField = value;
			}
		}
		
		[XmlAttributeAttribute ()]
		public string Text {
			get {
				return this.textField;
			}
			set {
				this.textField = value;
			}
		}
		
		[XmlAttributeAttribute (DataType="positiveInteger")]
		public string Id {
			get {
				return this.idField;
			}
			set {
				this.idField = value;
			}
		}
		
		[XmlAttributeAttribute ()]
		public ruleDesignerTypeFieldBindDesignerType DesignerType {
			get {
				return this.designerTypeField;
			}
			set {
				this.designerTypeField = value;
			}
		}
		
		[XmlAttributeAttribute ()]
		public string OperatorTypeFrom {
			get {
				return this.operatorTypeFromField;
			}
			set {
				this.operatorTypeFromField = value;
			}
		}
		
		[XmlAttributeAttribute ()]
		public string TypeFrom {
			get {
				return this.typeFromField;
			}
			set {
				this.typeFromField = value;
			}
		}
		
		[XmlAttributeAttribute ()]
		[DefaultValueAttribute (false)]
		public bool Function {
			get {
				return this.functionField;
			}
			set {
				this.functionField = value;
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
	}
}
