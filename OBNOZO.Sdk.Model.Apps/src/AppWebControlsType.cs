using System.Xml.Serialization;

namespace OBNOZO.Sdk.Model.Apps
{
	[System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[XmlType(Namespace = "http://schemas.microsoft.com/sharepoint/AppWeb")]
	[XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Controls", Namespace = "http://schemas.microsoft.com/sharepoint/")]
	[XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Ribbon/Tabs/Tab/Groups/Group/Controls", Namespace = "http://schemas.microsoft.com/sharepoint/")]
    [XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Ribbon/ContextualTabs/ContextualGroup/Tab/Groups/Group/Controls", Namespace = "http://schemas.microsoft.com/sharepoint/")]
	[XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Groups/Group/Controls", Namespace = "http://schemas.microsoft.com/sharepoint/")]
	[XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Group/Controls", Namespace = "http://schemas.microsoft.com/sharepoint/")]
	[XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Tabs/Tab/Groups/Group/Controls", Namespace = "http://schemas.microsoft.com/sharepoint/")]
	[XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/QAT/Controls", Namespace = "http://schemas.microsoft.com/sharepoint/")]
	[XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/Tab/Groups/Group/Controls", Namespace = "http://schemas.microsoft.com/sharepoint/")]
	[XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/ContextualGroup/Tab/Groups/Group/Controls", Namespace = "http://schemas.microsoft.com/sharepoint/")]
    [XPathAttribute("/Elements/CustomAction/CommandUIExtension/CommandUIDefinitions/CommandUIDefinition/ContextualTabs/ContextualGroup/Tab/Groups/Group/Controls", Namespace = "http://schemas.microsoft.com/sharepoint/")]

	[SchemaUrl("http://msdn.microsoft.com/en-us/library/jj997144.aspx", Title = "Controls element (CommandUIDefinitionType complexType) (AppHostWebFeatures)")]
	public class AppWebControlsType
	{
		private object[] itemsField;
		private string idField;
		private string toolTipImage32by32Field;
		private string toolTipImage32by32ClassField;
		private string toolTipImage32by32LeftField;
		private string toolTipImage32by32TopField;
		private string toolTipTitleField;
		private string toolTipDescriptionField;
		private string toolTipHelpKeyWordField;
		private string toolTipShortcutKeyField;
		private string toolTipSelectedItemTitleField;

		[XmlElement("Button", typeof(AppWebButtonType))]
		[XmlElement("CheckBox", typeof(AppWebCheckBoxType))]
		[XmlElement("ComboBox", typeof(AppWebComboBoxType))]
		[XmlElement("DropDown", typeof(AppWebDropDownType))]
		[XmlElement("FlyoutAnchor", typeof(AppWebFlyoutAnchorType))]
		[XmlElement("GalleryButton", typeof(AppWebGalleryButtonType))]
		[XmlElement("Label", typeof(AppWebLabelType))]
		[XmlElement("MRUSplitButton", typeof(AppWebMRUSplitButtonType))]
		[XmlElement("Spinner", typeof(AppWebSpinnerType))]
		[XmlElement("SplitButton", typeof(AppWebSplitButtonType))]
		[XmlElement("TextBox", typeof(AppWebTextBoxType))]
		[XmlElement("ToggleButton", typeof(AppWebToggleButtonType))]
		public object[] Items
		{
			get { return this.itemsField; }
			set { this.itemsField = value; }
		}

		[XmlAttribute]
		public string Id
		{
			get { return this.idField; }
			set { this.idField = value; }
		}

		[XmlAttribute]
		public string ToolTipImage32by32
		{
			get { return this.toolTipImage32by32Field; }
			set { this.toolTipImage32by32Field = value; }
		}

		[XmlAttribute]
		public string ToolTipImage32by32Class
		{
			get { return this.toolTipImage32by32ClassField; }
			set { this.toolTipImage32by32ClassField = value; }
		}

		[XmlAttribute(DataType = "nonPositiveInteger")]
		public string ToolTipImage32by32Left
		{
			get { return this.toolTipImage32by32LeftField; }
			set { this.toolTipImage32by32LeftField = value; }
		}

		[XmlAttribute(DataType = "nonPositiveInteger")]
		public string ToolTipImage32by32Top
		{
			get { return this.toolTipImage32by32TopField; }
			set { this.toolTipImage32by32TopField = value; }
		}

		[XmlAttribute]
		public string ToolTipTitle
		{
			get { return this.toolTipTitleField; }
			set { this.toolTipTitleField = value; }
		}

		[XmlAttribute]
		public string ToolTipDescription
		{
			get { return this.toolTipDescriptionField; }
			set { this.toolTipDescriptionField = value; }
		}

		[XmlAttribute]
		public string ToolTipHelpKeyWord
		{
			get { return this.toolTipHelpKeyWordField; }
			set { this.toolTipHelpKeyWordField = value; }
		}

		[XmlAttribute]
		public string ToolTipShortcutKey
		{
			get { return this.toolTipShortcutKeyField; }
			set { this.toolTipShortcutKeyField = value; }
		}

		[XmlAttribute]
		public string ToolTipSelectedItemTitle
		{
			get { return this.toolTipSelectedItemTitleField; }
			set { this.toolTipSelectedItemTitleField = value; }
		}
	}
}
