using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;
using OBNOZO.Sdk;
namespace OBNOZO.Sdk.Model.Apps
{
	/// <remarks/>
	[GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
	[DebuggerStepThroughAttribute()]
    [SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/ff458372.aspx", Title="FlyoutAnchor Element")]
	[XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Ribbon/Tabs/Tab/Groups/Group/Controls/SplitButton/Menu/MenuSection/Controls/FlyoutAnchor", Namespace="http://schemas.microsoft.com/sharepoint/")]
	[XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/ContextualTabs/ContextualGroup/Tab/Groups/Group/Controls/SplitButton/Menu/MenuSection/Controls/FlyoutAnchor", Namespace="http://schemas.microsoft.com/sharepoint/")]
	[XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/ContextualTabs/ContextualGroup/Tab/Groups/Group/Controls/MRUSplitButton/Menu/MenuSection/Controls/FlyoutAnchor", Namespace="http://schemas.microsoft.com/sharepoint/")]
	[XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/ContextualTabs/ContextualGroup/Tab/Groups/Group/Controls/ComboBox/Menu/MenuSection/Controls/FlyoutAnchor", Namespace="http://schemas.microsoft.com/sharepoint/")]
	[XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/ContextualTabs/ContextualGroup/Tab/Groups/Group/Controls/DropDown/Menu/MenuSection/Controls/FlyoutAnchor", Namespace="http://schemas.microsoft.com/sharepoint/")]
	[XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/ContextualTabs/ContextualGroup/Tab/Groups/Group/Controls/FlyoutAnchor", Namespace="http://schemas.microsoft.com/sharepoint/")]
	[XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Controls/SplitButton/Menu/MenuSection/Controls/FlyoutAnchor", Namespace="http://schemas.microsoft.com/sharepoint/")]
	[XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Controls/MRUSplitButton/Menu/MenuSection/Controls/FlyoutAnchor", Namespace="http://schemas.microsoft.com/sharepoint/")]
	[XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Controls/ComboBox/Menu/MenuSection/Controls/FlyoutAnchor", Namespace="http://schemas.microsoft.com/sharepoint/")]
	[XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Controls/DropDown/Menu/MenuSection/Controls/FlyoutAnchor", Namespace="http://schemas.microsoft.com/sharepoint/")]
	[XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Controls/FlyoutAnchor", Namespace="http://schemas.microsoft.com/sharepoint/")]
	[XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Ribbon/ContextualTabs/ContextualGroup/Tab/Groups/Group/Controls/SplitButton/Menu/MenuSection/Controls/FlyoutAnchor", Namespace="http://schemas.microsoft.com/sharepoint/")]
	[XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Ribbon/ContextualTabs/ContextualGroup/Tab/Groups/Group/Controls/MRUSplitButton/Menu/MenuSection/Controls/FlyoutAnchor", Namespace="http://schemas.microsoft.com/sharepoint/")]
	[XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Ribbon/ContextualTabs/ContextualGroup/Tab/Groups/Group/Controls/ComboBox/Menu/MenuSection/Controls/FlyoutAnchor", Namespace="http://schemas.microsoft.com/sharepoint/")]
	[XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Ribbon/ContextualTabs/ContextualGroup/Tab/Groups/Group/Controls/DropDown/Menu/MenuSection/Controls/FlyoutAnchor", Namespace="http://schemas.microsoft.com/sharepoint/")]
	[XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Ribbon/ContextualTabs/ContextualGroup/Tab/Groups/Group/Controls/FlyoutAnchor", Namespace="http://schemas.microsoft.com/sharepoint/")]
	[XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/QAT/Controls/SplitButton/Menu/MenuSection/Controls/FlyoutAnchor", Namespace="http://schemas.microsoft.com/sharepoint/")]
	[XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/QAT/Controls/MRUSplitButton/Menu/MenuSection/Controls/FlyoutAnchor", Namespace="http://schemas.microsoft.com/sharepoint/")]
	[XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/QAT/Controls/ComboBox/Menu/MenuSection/Controls/FlyoutAnchor", Namespace="http://schemas.microsoft.com/sharepoint/")]
	[XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/QAT/Controls/DropDown/Menu/MenuSection/Controls/FlyoutAnchor", Namespace="http://schemas.microsoft.com/sharepoint/")]
	[XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/QAT/Controls/FlyoutAnchor", Namespace="http://schemas.microsoft.com/sharepoint/")]
	[XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Groups/Group/Controls/SplitButton/Menu/MenuSection/Controls/FlyoutAnchor", Namespace="http://schemas.microsoft.com/sharepoint/")]
	[XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Groups/Group/Controls/MRUSplitButton/Menu/MenuSection/Controls/FlyoutAnchor", Namespace="http://schemas.microsoft.com/sharepoint/")]
	[XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Groups/Group/Controls/ComboBox/Menu/MenuSection/Controls/FlyoutAnchor", Namespace="http://schemas.microsoft.com/sharepoint/")]
	[XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Groups/Group/Controls/DropDown/Menu/MenuSection/Controls/FlyoutAnchor", Namespace="http://schemas.microsoft.com/sharepoint/")]
	[XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Groups/Group/Controls/FlyoutAnchor", Namespace="http://schemas.microsoft.com/sharepoint/")]
	[XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Tabs/Tab/Groups/Group/Controls/SplitButton/Menu/MenuSection/Controls/FlyoutAnchor", Namespace="http://schemas.microsoft.com/sharepoint/")]
	[XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Tabs/Tab/Groups/Group/Controls/MRUSplitButton/Menu/MenuSection/Controls/FlyoutAnchor", Namespace="http://schemas.microsoft.com/sharepoint/")]
	[XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Tabs/Tab/Groups/Group/Controls/ComboBox/Menu/MenuSection/Controls/FlyoutAnchor", Namespace="http://schemas.microsoft.com/sharepoint/")]
	[XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Tabs/Tab/Groups/Group/Controls/DropDown/Menu/MenuSection/Controls/FlyoutAnchor", Namespace="http://schemas.microsoft.com/sharepoint/")]
	[XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Tabs/Tab/Groups/Group/Controls/FlyoutAnchor", Namespace="http://schemas.microsoft.com/sharepoint/")]
	[XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Tab/Groups/Group/Controls/SplitButton/Menu/MenuSection/Controls/FlyoutAnchor", Namespace="http://schemas.microsoft.com/sharepoint/")]
	[XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Tab/Groups/Group/Controls/MRUSplitButton/Menu/MenuSection/Controls/FlyoutAnchor", Namespace="http://schemas.microsoft.com/sharepoint/")]
	[XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Tab/Groups/Group/Controls/ComboBox/Menu/MenuSection/Controls/FlyoutAnchor", Namespace="http://schemas.microsoft.com/sharepoint/")]
	[XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Tab/Groups/Group/Controls/DropDown/Menu/MenuSection/Controls/FlyoutAnchor", Namespace="http://schemas.microsoft.com/sharepoint/")]
	[XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Tab/Groups/Group/Controls/FlyoutAnchor", Namespace="http://schemas.microsoft.com/sharepoint/")]
	[XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Ribbon/Tabs/Tab/Groups/Group/Controls/MRUSplitButton/Menu/MenuSection/Controls/FlyoutAnchor", Namespace="http://schemas.microsoft.com/sharepoint/")]
	[XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Ribbon/Tabs/Tab/Groups/Group/Controls/ComboBox/Menu/MenuSection/Controls/FlyoutAnchor", Namespace="http://schemas.microsoft.com/sharepoint/")]
	[XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Ribbon/Tabs/Tab/Groups/Group/Controls/DropDown/Menu/MenuSection/Controls/FlyoutAnchor", Namespace="http://schemas.microsoft.com/sharepoint/")]
	[XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Ribbon/Tabs/Tab/Groups/Group/Controls/FlyoutAnchor", Namespace="http://schemas.microsoft.com/sharepoint/")]
	[XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/FlyoutAnchor", Namespace="http://schemas.microsoft.com/sharepoint/")]
	[XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Menu/MenuSection/Controls/FlyoutAnchor", Namespace="http://schemas.microsoft.com/sharepoint/")]
	[XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/MenuSection/Controls/FlyoutAnchor", Namespace="http://schemas.microsoft.com/sharepoint/")]
	[XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Group/Controls/SplitButton/Menu/MenuSection/Controls/FlyoutAnchor", Namespace="http://schemas.microsoft.com/sharepoint/")]
	[XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Group/Controls/MRUSplitButton/Menu/MenuSection/Controls/FlyoutAnchor", Namespace="http://schemas.microsoft.com/sharepoint/")]
	[XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Group/Controls/ComboBox/Menu/MenuSection/Controls/FlyoutAnchor", Namespace="http://schemas.microsoft.com/sharepoint/")]
	[XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Group/Controls/DropDown/Menu/MenuSection/Controls/FlyoutAnchor", Namespace="http://schemas.microsoft.com/sharepoint/")]
	[XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Group/Controls/FlyoutAnchor", Namespace="http://schemas.microsoft.com/sharepoint/")]
	[XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/MRUSplitButton/Menu/MenuSection/Controls/FlyoutAnchor", Namespace="http://schemas.microsoft.com/sharepoint/")]
	[XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/SplitButton/Menu/MenuSection/Controls/FlyoutAnchor", Namespace="http://schemas.microsoft.com/sharepoint/")]
	[XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/ComboBox/Menu/MenuSection/Controls/FlyoutAnchor", Namespace="http://schemas.microsoft.com/sharepoint/")]
	[XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/DropDown/Menu/MenuSection/Controls/FlyoutAnchor", Namespace="http://schemas.microsoft.com/sharepoint/")]
	[XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/ContextualGroup/Tab/Groups/Group/Controls/FlyoutAnchor", Namespace="http://schemas.microsoft.com/sharepoint/")]
	[XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/ContextualGroup/Tab/Groups/Group/Controls/MRUSplitButton/Menu/MenuSection/Controls/FlyoutAnchor", Namespace="http://schemas.microsoft.com/sharepoint/")]
	[XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/ContextualGroup/Tab/Groups/Group/Controls/ComboBox/Menu/MenuSection/Controls/FlyoutAnchor", Namespace="http://schemas.microsoft.com/sharepoint/")]
	[XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/ContextualGroup/Tab/Groups/Group/Controls/DropDown/Menu/MenuSection/Controls/FlyoutAnchor", Namespace="http://schemas.microsoft.com/sharepoint/")]
	[XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/ContextualGroup/Tab/Groups/Group/Controls/SplitButton/Menu/MenuSection/Controls/FlyoutAnchor", Namespace="http://schemas.microsoft.com/sharepoint/")]
	[System.SerializableAttribute()]
	[XmlType(Namespace="http://schemas.microsoft.com/sharepoint/HostWeb")]
	public class HostWebFlyoutAnchorType
	{
		
		private HostWebMenuType menuField;
		
		private string altField;
		
		private bool cacheMenuVersionsField;
		
		private string commandField;
		
		private HostWebCommandTypeType commandTypeField;
		
		private bool commandTypeFieldSpecified;
		
		private string commandMenuCloseField;
		
		private string idField;
		
		private string image16by16Field;
		
		private string image16by16ClassField;
		
		private string image16by16LeftField;
		
		private string image16by16TopField;
		
		private string image32by32Field;
		
		private string image32by32ClassField;
		
		private string image32by32LeftField;
		
		private string image32by32TopField;
		
		private string labelTextField;
		
		private bool populateDynamicallyField;
		
		private string populateQueryCommandField;
		
		private bool populateOnlyOnceField;
		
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
		
		public HostWebFlyoutAnchorType()
		{
			this.cacheMenuVersionsField = false;
			this.populateDynamicallyField = false;
			this.populateOnlyOnceField = false;
		}
		
		/// <remarks/>
		public HostWebMenuType Menu
		{
			get
			{
				return this.menuField;
			}
			set
			{
				this.menuField = value;
			}
		}
		
		/// <remarks/>
		[XmlAttributeAttribute()]
		public string Alt
		{
			get
			{
				return this.altField;
			}
			set
			{
				this.altField = value;
			}
		}
		
		/// <remarks/>
		[XmlAttributeAttribute()]
		[DefaultValue(false)]
		public bool CacheMenuVersions
		{
			get
			{
				return this.cacheMenuVersionsField;
			}
			set
			{
				this.cacheMenuVersionsField = value;
			}
		}
		
		/// <remarks/>
		[XmlAttributeAttribute()]
		public string Command
		{
			get
			{
				return this.commandField;
			}
			set
			{
				this.commandField = value;
			}
		}
		
		/// <remarks/>
		[XmlAttributeAttribute()]
		public HostWebCommandTypeType CommandType
		{
			get
			{
				return this.commandTypeField;
			}
			set
			{
				this.commandTypeField = value;
			}
		}
		
		/// <remarks/>
		[XmlIgnoreAttribute()]
		public bool CommandTypeSpecified
		{
			get
			{
				return this.commandTypeFieldSpecified;
			}
			set
			{
				this.commandTypeFieldSpecified = value;
			}
		}

		/// <remarks/>
		[XmlAttributeAttribute()]
		public string CommandMenuClose
		{
			get
			{
				return this.commandMenuCloseField;
			}
			set
			{
				this.commandMenuCloseField = value;
			}
		}
		
		/// <remarks/>
		[XmlAttributeAttribute()]
		public string Id
		{
			get
			{
				return this.idField;
			}
			set
			{
				this.idField = value;
			}
		}
		
		/// <remarks/>
		[XmlAttributeAttribute()]
		public string Image16by16
		{
			get
			{
				return this.image16by16Field;
			}
			set
			{
				this.image16by16Field = value;
			}
		}
		
		/// <remarks/>
		[XmlAttributeAttribute()]
		public string Image16by16Class
		{
			get
			{
				return this.image16by16ClassField;
			}
			set
			{
				this.image16by16ClassField = value;
			}
		}
		
		/// <remarks/>
		[XmlAttributeAttribute(DataType="nonPositiveInteger")]
		public string Image16by16Left
		{
			get
			{
				return this.image16by16LeftField;
			}
			set
			{
				this.image16by16LeftField = value;
			}
		}
		
		/// <remarks/>
		[XmlAttributeAttribute(DataType="nonPositiveInteger")]
		public string Image16by16Top
		{
			get
			{
				return this.image16by16TopField;
			}
			set
			{
				this.image16by16TopField = value;
			}
		}
		
		/// <remarks/>
		[XmlAttributeAttribute()]
		public string Image32by32
		{
			get
			{
				return this.image32by32Field;
			}
			set
			{
				this.image32by32Field = value;
			}
		}
		
		/// <remarks/>
		[XmlAttributeAttribute()]
		public string Image32by32Class
		{
			get
			{
				return this.image32by32ClassField;
			}
			set
			{
				this.image32by32ClassField = value;
			}
		}
		
		/// <remarks/>
		[XmlAttributeAttribute(DataType="nonPositiveInteger")]
		public string Image32by32Left
		{
			get
			{
				return this.image32by32LeftField;
			}
			set
			{
				this.image32by32LeftField = value;
			}
		}
		
		/// <remarks/>
		[XmlAttributeAttribute(DataType="nonPositiveInteger")]
		public string Image32by32Top
		{
			get
			{
				return this.image32by32TopField;
			}
			set
			{
				this.image32by32TopField = value;
			}
		}

		/// <remarks/>
		[XmlAttributeAttribute()]
		public string LabelText
		{
			get
			{
				return this.labelTextField;
			}
			set
			{
				this.labelTextField = value;
			}
		}
		
		/// <remarks/>
		[XmlAttributeAttribute()]
		[DefaultValue(false)]
		public bool PopulateDynamically
		{
			get
			{
				return this.populateDynamicallyField;
			}
			set
			{
				this.populateDynamicallyField = value;
			}
		}
		
		/// <remarks/>
		[XmlAttributeAttribute()]
		public string PopulateQueryCommand
		{
			get
			{
				return this.populateQueryCommandField;
			}
			set
			{
				this.populateQueryCommandField = value;
			}
		}
		
		/// <remarks/>
		[XmlAttributeAttribute()]
		[DefaultValue(false)]
		public bool PopulateOnlyOnce
		{
			get
			{
				return this.populateOnlyOnceField;
			}
			set
			{
				this.populateOnlyOnceField = value;
			}
		}
		
		/// <remarks/>
		[XmlAttributeAttribute(DataType="integer")]
		public string Sequence
		{
			get
			{
				return this.sequenceField;
			}
			set
			{
				this.sequenceField = value;
			}
		}
		
		/// <remarks/>
		[XmlAttributeAttribute()]
		public string TemplateAlias
		{
			get
			{
				return this.templateAliasField;
			}
			set
			{
				this.templateAliasField = value;
			}
		}
		
		/// <remarks/>
		[XmlAttributeAttribute()]
		public string ToolTipImage32by32
		{
			get
			{
				return this.toolTipImage32by32Field;
			}
			set
			{
				this.toolTipImage32by32Field = value;
			}
		}
		
		/// <remarks/>
		[XmlAttributeAttribute()]
		public string ToolTipImage32by32Class
		{
			get
			{
				return this.toolTipImage32by32ClassField;
			}
			set
			{
				this.toolTipImage32by32ClassField = value;
			}
		}
		
		/// <remarks/>
		[XmlAttributeAttribute(DataType="nonPositiveInteger")]
		public string ToolTipImage32by32Left
		{
			get
			{
				return this.toolTipImage32by32LeftField;
			}
			set
			{
				this.toolTipImage32by32LeftField = value;
			}
		}
		
		/// <remarks/>
		[XmlAttributeAttribute(DataType="nonPositiveInteger")]
		public string ToolTipImage32by32Top
		{
			get
			{
				return this.toolTipImage32by32TopField;
			}
			set
			{
				this.toolTipImage32by32TopField = value;
			}
		}
		
		/// <remarks/>
		[XmlAttributeAttribute()]
		public string ToolTipTitle
		{
			get
			{
				return this.toolTipTitleField;
			}
			set
			{
				this.toolTipTitleField = value;
			}
		}
		
		/// <remarks/>
		[XmlAttributeAttribute()]
		public string ToolTipDescription
		{
			get
			{
				return this.toolTipDescriptionField;
			}
			set
			{
				this.toolTipDescriptionField = value;
			}
		}
		
		/// <remarks/>
		[XmlAttributeAttribute()]
		public string ToolTipHelpKeyWord
		{
			get
			{
				return this.toolTipHelpKeyWordField;
			}
			set
			{
				this.toolTipHelpKeyWordField = value;
			}
		}
		
		/// <remarks/>
		[XmlAttributeAttribute()]
		public string ToolTipSelectedItemTitle
		{
			get
			{
				return this.toolTipSelectedItemTitleField;
			}
			set
			{
				this.toolTipSelectedItemTitleField = value;
			}
		}
		
		/// <remarks/>
		[XmlAttributeAttribute()]
		public string ToolTipShortcutKey
		{
			get
			{
				return this.toolTipShortcutKeyField;
			}
			set
			{
				this.toolTipShortcutKeyField = value;
			}
		}
	}
}
