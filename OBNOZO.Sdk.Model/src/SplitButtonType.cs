using System.Xml.Serialization;
using System;
using System.Xml.Schema;
using System.Diagnostics;
using OBNOZO.Sdk;

namespace OBNOZO.Sdk.Model 
{
	[System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sharepoint/")]
	[XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/ContextualGroup/Tab/Groups/Group/Controls/SplitButton", Namespace="http://schemas.microsoft.com/sharepoint/")]
	[XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/ContextualTabs/ContextualGroup/Tab/Groups/Group/Controls/SplitButton", Namespace="http://schemas.microsoft.com/sharepoint/")]
	[XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Controls/SplitButton", Namespace="http://schemas.microsoft.com/sharepoint/")]
	[XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Group/Controls/SplitButton", Namespace="http://schemas.microsoft.com/sharepoint/")]
	[XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Groups/Group/Controls/SplitButton", Namespace="http://schemas.microsoft.com/sharepoint/")]
	[XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/QAT/Controls/SplitButton", Namespace="http://schemas.microsoft.com/sharepoint/")]
	[XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Ribbon/ContextualTabs/ContextualGroup/Tab/Groups/Group/Controls/SplitButton", Namespace="http://schemas.microsoft.com/sharepoint/")]
	[XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Ribbon/Tabs/Tab/Groups/Group/Controls/SplitButton", Namespace="http://schemas.microsoft.com/sharepoint/")]
	[XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/SplitButton", Namespace="http://schemas.microsoft.com/sharepoint/")]
	[XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Tab/Groups/Group/Controls/SplitButton", Namespace="http://schemas.microsoft.com/sharepoint/")]
	[XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Tabs/Tab/Groups/Group/Controls/SplitButton", Namespace="http://schemas.microsoft.com/sharepoint/")]
	[SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/ff458392.aspx", Title="SplitButton Element")]
	public class SplitButtonType
	{
		
		private MenuType menuField;
		
		private string altField;
		
		private bool cacheMenuVersionsField;
		
		private string commandField;
		
		private string commandMenuOpenField;
		
		private string commandMenuCloseField;
		
		private CommandTypeType commandTypeField;
		
		private bool commandTypeFieldSpecified;
		
		private string idField;
		
		private string image32by32Field;
		
		private string image32by32ClassField;
		
		private string image32by32LeftField;
		
		private string image32by32TopField;
		
		private string image16by16Field;
		
		private string image16by16ClassField;
		
		private string image16by16LeftField;
		
		private string image16by16TopField;
		
		private string labelTextField;
		
		private string menuAltField;
		
		private string menuCommandField;
		
		private bool populateDynamicallyField;
		
		private string populateQueryCommandField;
		
		private bool populateOnlyOnceField;
		
		private string queryCommandField;
		
		private string sequenceField;
		
		private string templateAliasField;
		
		private string toolTipImage32by32Field;
		
		private string toolTipImage32by32ClassField;
		
		private string toolTipImage32by32LeftField;
		
		private string toolTipImage32by32TopField;
		
		private string toolTipTitleField;
		
		private string toolTipDescriptionField;
		
		private string toolTipHelpKeyWordField;
		
		private string toolTipSelectedItemTitleField;
		
		private string toolTipShortcutKeyField;
		
		public SplitButtonType() {
			this.cacheMenuVersionsField = false;
			this.populateDynamicallyField = false;
			this.populateOnlyOnceField = false;
		}
		
		public MenuType Menu {
			get {
				return this.menuField;
			}
			set {
				this.menuField = value;
			}
		}
		
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string Alt {
			get {
				return this.altField;
			}
			set {
				this.altField = value;
			}
		}
		
		[System.Xml.Serialization.XmlAttributeAttribute()]
		[System.ComponentModel.DefaultValueAttribute(false)]
		public bool CacheMenuVersions {
			get {
				return this.cacheMenuVersionsField;
			}
			set {
				this.cacheMenuVersionsField = value;
			}
		}
		
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string Command {
			get {
				return this.commandField;
			}
			set {
				this.commandField = value;
			}
		}
		
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string CommandMenuOpen {
			get {
				return this.commandMenuOpenField;
			}
			set {
				this.commandMenuOpenField = value;
			}
		}
		
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string CommandMenuClose {
			get {
				return this.commandMenuCloseField;
			}
			set {
				this.commandMenuCloseField = value;
			}
		}
		
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public CommandTypeType CommandType {
			get {
				return this.commandTypeField;
			}
			set {
				this.commandTypeField = value;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool CommandTypeSpecified {
			get {
				return this.commandTypeFieldSpecified;
			}
			set {
				this.commandTypeFieldSpecified = value;
			}
		}
		
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string Id {
			get {
				return this.idField;
			}
			set {
				this.idField = value;
			}
		}
		
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string Image32by32 {
			get {
				return this.image32by32Field;
			}
			set {
				this.image32by32Field = value;
			}
		}
		
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string Image32by32Class {
			get {
				return this.image32by32ClassField;
			}
			set {
				this.image32by32ClassField = value;
			}
		}
		
		[System.Xml.Serialization.XmlAttributeAttribute(DataType="nonPositiveInteger")]
		public string Image32by32Left {
			get {
				return this.image32by32LeftField;
			}
			set {
				this.image32by32LeftField = value;
			}
		}
		
		[System.Xml.Serialization.XmlAttributeAttribute(DataType="nonPositiveInteger")]
		public string Image32by32Top {
			get {
				return this.image32by32TopField;
			}
			set {
				this.image32by32TopField = value;
			}
		}
		
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string Image16by16 {
			get {
				return this.image16by16Field;
			}
			set {
				this.image16by16Field = value;
			}
		}
		
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string Image16by16Class {
			get {
				return this.image16by16ClassField;
			}
			set {
				this.image16by16ClassField = value;
			}
		}
		
		[System.Xml.Serialization.XmlAttributeAttribute(DataType="nonPositiveInteger")]
		public string Image16by16Left {
			get {
				return this.image16by16LeftField;
			}
			set {
				this.image16by16LeftField = value;
			}
		}
		
		[System.Xml.Serialization.XmlAttributeAttribute(DataType="nonPositiveInteger")]
		public string Image16by16Top {
			get {
				return this.image16by16TopField;
			}
			set {
				this.image16by16TopField = value;
			}
		}
		
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string LabelText {
			get {
				return this.labelTextField;
			}
			set {
				this.labelTextField = value;
			}
		}
		
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string MenuAlt {
			get {
				return this.menuAltField;
			}
			set {
				this.menuAltField = value;
			}
		}
		
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string MenuCommand {
			get {
				return this.menuCommandField;
			}
			set {
				this.menuCommandField = value;
			}
		}
		
		[System.Xml.Serialization.XmlAttributeAttribute()]
		[System.ComponentModel.DefaultValueAttribute(false)]
		public bool PopulateDynamically {
			get {
				return this.populateDynamicallyField;
			}
			set {
				this.populateDynamicallyField = value;
			}
		}
		
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string PopulateQueryCommand {
			get {
				return this.populateQueryCommandField;
			}
			set {
				this.populateQueryCommandField = value;
			}
		}
		
		[System.Xml.Serialization.XmlAttributeAttribute()]
		[System.ComponentModel.DefaultValueAttribute(false)]
		public bool PopulateOnlyOnce {
			get {
				return this.populateOnlyOnceField;
			}
			set {
				this.populateOnlyOnceField = value;
			}
		}
		
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string QueryCommand {
			get {
				return this.queryCommandField;
			}
			set {
				this.queryCommandField = value;
			}
		}
		
		[System.Xml.Serialization.XmlAttributeAttribute(DataType="integer")]
		public string Sequence {
			get {
				return this.sequenceField;
			}
			set {
				this.sequenceField = value;
			}
		}
		
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string TemplateAlias {
			get {
				return this.templateAliasField;
			}
			set {
				this.templateAliasField = value;
			}
		}
		
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string ToolTipImage32by32 {
			get {
				return this.toolTipImage32by32Field;
			}
			set {
				this.toolTipImage32by32Field = value;
			}
		}
		
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string ToolTipImage32by32Class {
			get {
				return this.toolTipImage32by32ClassField;
			}
			set {
				this.toolTipImage32by32ClassField = value;
			}
		}
		
		[System.Xml.Serialization.XmlAttributeAttribute(DataType="nonPositiveInteger")]
		public string ToolTipImage32by32Left {
			get {
				return this.toolTipImage32by32LeftField;
			}
			set {
				this.toolTipImage32by32LeftField = value;
			}
		}
		
		[System.Xml.Serialization.XmlAttributeAttribute(DataType="nonPositiveInteger")]
		public string ToolTipImage32by32Top {
			get {
				return this.toolTipImage32by32TopField;
			}
			set {
				this.toolTipImage32by32TopField = value;
			}
		}
		
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string ToolTipTitle {
			get {
				return this.toolTipTitleField;
			}
			set {
				this.toolTipTitleField = value;
			}
		}
		
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string ToolTipDescription {
			get {
				return this.toolTipDescriptionField;
			}
			set {
				this.toolTipDescriptionField = value;
			}
		}
		
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string ToolTipHelpKeyWord {
			get {
				return this.toolTipHelpKeyWordField;
			}
			set {
				this.toolTipHelpKeyWordField = value;
			}
		}
		
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string ToolTipSelectedItemTitle {
			get {
				return this.toolTipSelectedItemTitleField;
			}
			set {
				this.toolTipSelectedItemTitleField = value;
			}
		}
		
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string ToolTipShortcutKey {
			get {
				return this.toolTipShortcutKeyField;
			}
			set {
				this.toolTipShortcutKeyField = value;
			}
		}
	}
}
