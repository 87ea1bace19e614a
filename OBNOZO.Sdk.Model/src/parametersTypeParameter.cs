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
	[SchemaUrlAttribute ("http://msdn.microsoft.com/en-us/library/jj583436.aspx", Title="Parameter element (coercionParametersType complexType) (Action4)")]
	[XPathAttribute ("/Elements/WorkflowActions/Action/Parameters/Parameter", Namespace="http://schemas.microsoft.com/sharepoint/")]
	[XPathAttribute ("/Elements/WorkflowActions4/Action/Parameters/Parameter", Namespace="http://schemas.microsoft.com/sharepoint/")]
	public class parametersTypeParameter {
		
		private string nameField;
		
		private string typeField;
		
		private parametersTypeParameterDirection directionField;
		
		private string descriptionField;
		
		private parametersTypeParameterDesignerType designerTypeField;
		
		private bool designerTypeFieldSpecified;
		
		private string displayNameField;
		
		private string initialValueField;
		
		private string initialBindingField;
		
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
		public string Type {
			get {
				return this.typeField;
			}
			set {
				this.typeField = value;
			}
		}
		
		[XmlAttributeAttribute ()]
		public parametersTypeParameterDirection Direction {
			get {
				return this.directionField;
			}
			set {
				this.directionField = value;
			}
		}
		
		[XmlAttributeAttribute ()]
		public string Description {
			get {
				return this.descriptionField;
			}
			set {
				this.descriptionField = value;
			}
		}
		
		[XmlAttributeAttribute ()]
		public parametersTypeParameterDesignerType DesignerType {
			get {
				return this.designerTypeField;
			}
			set {
				this.designerTypeField = value;
			}
		}
		
		[XmlIgnoreAttribute ()]
		public bool DesignerTypeSpecified {
			get {
				return this.designerTypeFieldSpecified;
			}
			set {
				this.designerTypeFieldSpecified = value;
			}
		}
		
		[XmlAttributeAttribute ()]
		public string DisplayName {
			get {
				return this.displayNameField;
			}
			set {
				this.displayNameField = value;
			}
		}
		
		[XmlAttributeAttribute ()]
		public string InitialValue {
			get {
				return this.initialValueField;
			}
			set {
				this.initialValueField = value;
			}
		}
		
		[XmlAttributeAttribute ()]
		public string InitialBinding {
			get {
				return this.initialBindingField;
			}
			set {
				this.initialBindingField = value;
			}
		}
	}
}
