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
	[SchemaUrlAttribute ("http://msdn.microsoft.com/en-us/library/ee558827.aspx", Title="Action Element in Actions (BDCMetadataResource Schema)")]
	[XPathAttribute ("/Elements/WorkflowActions/Action", Namespace="http://schemas.microsoft.com/sharepoint/")]
	[XPathAttribute ("/Elements/WorkflowActions4/Action", Namespace="http://schemas.microsoft.com/sharepoint/")]
	public class actionType {
		
		private parametersTypeParameter[] parametersField;
		
		private ruleDesignerType ruleDesignerField;
		
		private dataSourceType[] dataSourcesField;
		
		private actionTypeModification[] modificationsField;
		
		private actionTypeActionVariables actionVariablesField;
		
		private actionTypeActionBody actionBodyField;
		
		private actionTypeActionConditions actionConditionsField;
		
		private string nameField;
		
		private string classNameField;
		
		private string assemblyField;
		
		private string functionNameField;
		
		private string categoryField;
		
		private bool createsTaskField;
		
		private string createsInListField;
		
		private appliesToTypes appliesToField;
		
		private bool isErrorField;
		
		private bool listModerationField;
		
		private bool usesCurrentItemField;
		
		private string requiredInvocationTagsField;
		
		private string invocationTagsField;
		
		private string prohibitedInvocationTagsField;
		
		private actionTypeCreatedTaskFormType createdTaskFormTypeField;
		
		private bool createdTaskFormTypeFieldSpecified;
		
		private string __SolutionIdField;
		
		private bool sandboxedFunctionField;
		
		public actionType() {
			this.functionNameField = "";
			this.createsTaskField = false;
			this.isErrorField = false;
			this.listModerationField = false;
			this.usesCurrentItemField = false;
			this.sandboxedFunctionField = false;
		}
		
		[XmlArrayItemAttribute ("Parameter", IsNullable=false)]
		public parametersTypeParameter[] Parameters {
			get {
				return this.parametersField;
			}
			set {
				this.parametersField = value;
			}
		}
		
		public ruleDesignerType RuleDesigner {
			get {
				return this.ruleDesignerField;
			}
			set {
				this.ruleDesignerField = value;
			}
		}
		
		[XmlArrayItemAttribute ("DataSource", IsNullable=false)]
		public dataSourceType[] DataSources {
			get {
				return this.dataSourcesField;
			}
			set {
				this.dataSourcesField = value;
			}
		}
		
		[XmlArrayItemAttribute ("Modification", IsNullable=false)]
		public actionTypeModification[] Modifications {
			get {
				return this.modificationsField;
			}
			set {
				this.modificationsField = value;
			}
		}
		
		public actionTypeActionVariables ActionVariables {
			get {
				return this.actionVariablesField;
			}
			set {
				this.actionVariablesField = value;
			}
		}
		
		public actionTypeActionBody ActionBody {
			get {
				return this.actionBodyField;
			}
			set {
				this.actionBodyField = value;
			}
		}
		
		public actionTypeActionConditions ActionConditions {
			get {
				return this.actionConditionsField;
			}
			set {
				this.actionConditionsField = value;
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
		public string ClassName {
			get {
				return this.classNameField;
			}
			set {
				this.classNameField = value;
			}
		}
		
		[XmlAttributeAttribute ()]
		public string Assembly {
			get {
				return this.assemblyField;
			}
			set {
				this.assemblyField = value;
			}
		}
		
		[XmlAttributeAttribute ()]
		[DefaultValueAttribute ("")]
		public string FunctionName {
			get {
				return this.functionNameField;
			}
			set {
				this.functionNameField = value;
			}
		}
		
		[XmlAttributeAttribute ()]
		public string Category {
			get {
				return this.categoryField;
			}
			set {
				this.categoryField = value;
			}
		}
		
		[XmlAttributeAttribute ()]
		[DefaultValueAttribute (false)]
		public bool CreatesTask {
			get {
				return this.createsTaskField;
			}
			set {
				this.createsTaskField = value;
			}
		}
		
		[XmlAttributeAttribute ()]
		public string CreatesInList {
			get {
				return this.createsInListField;
			}
			set {
				this.createsInListField = value;
			}
		}
		
		[XmlAttributeAttribute ()]
		public appliesToTypes AppliesTo {
			get {
				return this.appliesToField;
			}
			set {
				this.appliesToField = value;
			}
		}
		
		[XmlAttributeAttribute ()]
		[DefaultValueAttribute (false)]
		public bool IsError {
			get {
				return this.isErrorField;
			}
			set {
				this.isErrorField = value;
			}
		}
		
		[XmlAttributeAttribute ()]
		[DefaultValueAttribute (false)]
		public bool ListModeration {
			get {
				return this.listModerationField;
			}
			set {
				this.listModerationField = value;
			}
		}
		
		[XmlAttributeAttribute ()]
		[DefaultValueAttribute (false)]
		public bool UsesCurrentItem {
			get {
				return this.usesCurrentItemField;
			}
			set {
				this.usesCurrentItemField = value;
			}
		}
		
		[XmlAttributeAttribute ()]
		public string RequiredInvocationTags {
			get {
				return this.requiredInvocationTagsField;
			}
			set {
				this.requiredInvocationTagsField = value;
			}
		}
		
		[XmlAttributeAttribute ()]
		public string InvocationTags {
			get {
				return this.invocationTagsField;
			}
			set {
				this.invocationTagsField = value;
			}
		}
		
		[XmlAttributeAttribute ()]
		public string ProhibitedInvocationTags {
			get {
				return this.prohibitedInvocationTagsField;
			}
			set {
				this.prohibitedInvocationTagsField = value;
			}
		}
		
		[XmlAttributeAttribute ()]
		public actionTypeCreatedTaskFormType CreatedTaskFormType {
			get {
				return this.createdTaskFormTypeField;
			}
			set {
				this.createdTaskFormTypeField = value;
			}
		}
		
		[XmlIgnoreAttribute ()]
		public bool CreatedTaskFormTypeSpecified {
			get {
				return this.createdTaskFormTypeFieldSpecified;
			}
			set {
				this.createdTaskFormTypeFieldSpecified = value;
			}
		}
		
		[XmlAttributeAttribute ()]
		public string __SolutionId {
			get {
				return this.__SolutionIdField;
			}
			set {
				this.__SolutionIdField = value;
			}
		}
		
		[XmlAttributeAttribute ()]
		[DefaultValueAttribute (false)]
		public bool SandboxedFunction {
			get {
				return this.sandboxedFunctionField;
			}
			set {
				this.sandboxedFunctionField = value;
			}
		}
	}
}
