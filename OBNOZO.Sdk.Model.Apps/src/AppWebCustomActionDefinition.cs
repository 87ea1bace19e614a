using System.Xml.Serialization;

namespace OBNOZO.Sdk.Model.Apps
{
	[System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[XmlType(Namespace = "http://schemas.microsoft.com/sharepoint/AppWeb")]
	[SchemaUrl("http://msdn.microsoft.com/en-us/library/ms460194.aspx")]
    [SchemaUrl("http://msdn.microsoft.com/en-us/library/jj997102.aspx", Title = "CustomAction element (ElementDefinitionCollection complexType) (AppHostWebFeatures)")]
	[XPathAttribute("/Elements/CustomAction", Namespace = "http://schemas.microsoft.com/sharepoint/")]
	[System.ComponentModel.Category("CustomActions")]
    [System.ComponentModel.Description("CustomAction")]
	public class AppWebCustomActionDefinition : AppWebElementManifestChild, OBNOZO.Sdk.Dependencies.IDependencyInformationProvider, IElementSummaryProvider
	{
		private AppWebUrlActionDefinition urlActionField;
		private AppWebCommandUIExtensionType commandUIExtensionField;
		private string[] textField;
		private AppWebRequiredAdminType requiredAdminField;
		private bool requiredAdminFieldSpecified;
		private string controlSrcField;
		private string descriptionField;
		private string groupIdField;
		private string idField;
		private string featureIdField;
		private string imageUrlField;
		private string locationField;
		private string scriptSrcField;
		private string scriptBlockField;
		private AppWebCustomActionRegistrationType registrationTypeField;
		private bool registrationTypeFieldSpecified;
		private string registrationIdField;
		private AppWebTRUEFALSE requireSiteAdministratorField;
		private bool requireSiteAdministratorFieldSpecified;
		private string rightsField;
		private AppWebTRUEFALSE rootWebOnlyField;
		private bool rootWebOnlyFieldSpecified;
		private int sequenceField;
		private bool sequenceFieldSpecified;
		private AppWebTRUEFALSE showInListsField;
		private bool showInListsFieldSpecified;
		private AppWebTRUEFALSE showInReadOnlyContentTypesField;
		private bool showInReadOnlyContentTypesFieldSpecified;
		private AppWebTRUEFALSE showInSealedContentTypesField;
		private bool showInSealedContentTypesFieldSpecified;
		private string titleField;
		private string uIVersionField;
		private AppWebTRUEFALSE showIfWOPIProviderPresentField;
		private bool showIfWOPIProviderPresentFieldSpecified;
		private AppWebTRUEFALSE hostWebDialogField;
		private bool hostWebDialogFieldSpecified;
		private int hostWebDialogHeightField;
		private bool hostWebDialogHeightFieldSpecified;
		private int hostWebDialogWidthField;
		private bool hostWebDialogWidthFieldSpecified;

		public AppWebUrlActionDefinition UrlAction
		{
			get { return this.urlActionField; }
			set { this.urlActionField = value; }
		}

		public AppWebCommandUIExtensionType CommandUIExtension
		{
			get { return this.commandUIExtensionField; }
			set { this.commandUIExtensionField = value; }
		}

		[XmlText]
		public string[] Text
		{
			get { return this.textField; }
			set { this.textField = value; }
		}

		[XmlAttribute]
		public AppWebRequiredAdminType RequiredAdmin
		{
			get { return this.requiredAdminField; }
			set { this.requiredAdminField = value; }
		}

		[XmlIgnore]
		public bool RequiredAdminSpecified
		{
			get { return this.requiredAdminFieldSpecified; }
			set { this.requiredAdminFieldSpecified = value; }
		}

		[XmlAttribute]
		public string ControlSrc
		{
			get { return this.controlSrcField; }
			set { this.controlSrcField = value; }
		}

		[OBNOZO.Sdk.Attributes.LocalizableProperty]
		[XmlAttribute]
		public string Description
		{
			get { return this.descriptionField; }
			set { this.descriptionField = value; }
		}

		[XmlAttribute]
		public string GroupId
		{
			get { return this.groupIdField; }
			set { this.groupIdField = value; }
		}

		[XmlAttribute]
		public string Id
		{
			get { return this.idField; }
			set { this.idField = value; }
		}

		[XmlAttribute]
		public string FeatureId
		{
			get { return this.featureIdField; }
			set { this.featureIdField = value; }
		}

		[XmlAttribute]
		public string ImageUrl
		{
			get { return this.imageUrlField; }
			set { this.imageUrlField = value; }
		}

		[XmlAttribute]
		public string Location
		{
			get { return this.locationField; }
			set { this.locationField = value; }
		}

		[XmlAttribute]
		public string ScriptSrc
		{
			get { return this.scriptSrcField; }
			set { this.scriptSrcField = value; }
		}

		[XmlAttribute]
		public string ScriptBlock
		{
			get { return this.scriptBlockField; }
			set { this.scriptBlockField = value; }
		}

		[XmlAttribute]
		public AppWebCustomActionRegistrationType RegistrationType
		{
			get { return this.registrationTypeField; }
			set { this.registrationTypeField = value; }
		}

		[XmlIgnore]
		public bool RegistrationTypeSpecified
		{
			get { return this.registrationTypeFieldSpecified; }
			set { this.registrationTypeFieldSpecified = value; }
		}

		[XmlAttribute]
		public string RegistrationId
		{
			get { return this.registrationIdField; }
			set { this.registrationIdField = value; }
		}

		[XmlAttribute]
		public AppWebTRUEFALSE RequireSiteAdministrator
		{
			get { return this.requireSiteAdministratorField; }
			set { this.requireSiteAdministratorField = value; }
		}

		[XmlIgnore]
		public bool RequireSiteAdministratorSpecified
		{
			get { return this.requireSiteAdministratorFieldSpecified; }
			set { this.requireSiteAdministratorFieldSpecified = value; }
		}

		[XmlAttribute]
		public string Rights
		{
			get { return this.rightsField; }
			set { this.rightsField = value; }
		}

		[XmlAttribute]
		public AppWebTRUEFALSE RootWebOnly
		{
			get { return this.rootWebOnlyField; }
			set { this.rootWebOnlyField = value; }
		}

		[XmlIgnore]
		public bool RootWebOnlySpecified
		{
			get { return this.rootWebOnlyFieldSpecified; }
			set { this.rootWebOnlyFieldSpecified = value; }
		}

		[XmlAttribute]
		public int Sequence
		{
			get { return this.sequenceField; }
			set { this.sequenceField = value; }
		}

		[XmlIgnore]
		public bool SequenceSpecified
		{
			get { return this.sequenceFieldSpecified; }
			set { this.sequenceFieldSpecified = value; }
		}

		[XmlAttribute]
		public AppWebTRUEFALSE ShowInLists
		{
			get { return this.showInListsField; }
			set { this.showInListsField = value; }
		}

		[XmlIgnore]
		public bool ShowInListsSpecified
		{
			get { return this.showInListsFieldSpecified; }
			set { this.showInListsFieldSpecified = value; }
		}

		[XmlAttribute]
		public AppWebTRUEFALSE ShowInReadOnlyContentTypes
		{
			get { return this.showInReadOnlyContentTypesField; }
			set { this.showInReadOnlyContentTypesField = value; }
		}

		[XmlIgnore]
		public bool ShowInReadOnlyContentTypesSpecified
		{
			get { return this.showInReadOnlyContentTypesFieldSpecified; }
			set { this.showInReadOnlyContentTypesFieldSpecified = value; }
		}

		[XmlAttribute]
		public AppWebTRUEFALSE ShowInSealedContentTypes
		{
			get { return this.showInSealedContentTypesField; }
			set { this.showInSealedContentTypesField = value; }
		}

		[XmlIgnore]
		public bool ShowInSealedContentTypesSpecified
		{
			get { return this.showInSealedContentTypesFieldSpecified; }
			set { this.showInSealedContentTypesFieldSpecified = value; }
		}

		[XmlAttribute]
		[OBNOZO.Sdk.Attributes.LocalizableProperty]
		public string Title
		{
			get { return this.titleField; }
			set { this.titleField = value; }
		}

		[XmlAttribute]
		public string UIVersion
		{
			get { return this.uIVersionField; }
			set { this.uIVersionField = value; }
		}

		[XmlAttribute]
		public AppWebTRUEFALSE ShowIfWOPIProviderPresent
		{
			get { return this.showIfWOPIProviderPresentField; }
			set { this.showIfWOPIProviderPresentField = value; }
		}

		[XmlIgnore]
		public bool ShowIfWOPIProviderPresentSpecified
		{
			get { return this.showIfWOPIProviderPresentFieldSpecified; }
			set { this.showIfWOPIProviderPresentFieldSpecified = value; }
		}

		[XmlAttribute]
		public AppWebTRUEFALSE HostWebDialog
		{
			get { return this.hostWebDialogField; }
			set { this.hostWebDialogField = value; }
		}

		[XmlIgnore]
		public bool HostWebDialogSpecified
		{
			get { return this.hostWebDialogFieldSpecified; }
			set { this.hostWebDialogFieldSpecified = value; }
		}

		[XmlAttribute]
		public int HostWebDialogHeight
		{
			get { return this.hostWebDialogHeightField; }
			set { this.hostWebDialogHeightField = value; }
		}

		[XmlIgnore]
		public bool HostWebDialogHeightSpecified
		{
			get { return this.hostWebDialogHeightFieldSpecified; }
			set { this.hostWebDialogHeightFieldSpecified = value; }
		}

		[XmlAttribute]
		public int HostWebDialogWidth
		{
			get { return this.hostWebDialogWidthField; }
			set { this.hostWebDialogWidthField = value; }
		}

		[XmlIgnore]
		public bool HostWebDialogWidthSpecified
		{
			get { return this.hostWebDialogWidthFieldSpecified; }
			set { this.hostWebDialogWidthFieldSpecified = value; }
		}

        public override ElementSummary GetSummary(string affectedProperty, bool withLineInfo = true)
        {
            if (string.IsNullOrEmpty(this.Id) && !string.IsNullOrEmpty(this.ScriptSrc))
            {
                return BuildSummary(this.Title, string.Format("ScriptSrc {0}", this.ScriptSrc), affectedProperty, withLineInfo);
            }
            return BuildSummary(this.Title, string.Format("Id {0}", this.Id), affectedProperty, withLineInfo);
        }

        [XmlIgnore]
        public System.Collections.Generic.Dictionary<string, string> DisplayProperties
        {
            get { return new System.Collections.Generic.Dictionary<string, string> { { "Title", LocalizedTitle } }; }
        }

        [XmlIgnore]
        public string LocalizedTitle { get { return GetResourceString(this.Title, this.Title); } }

        [XmlIgnore]
        public string LocalizedDescription { get { return GetResourceString(this.Description, this.Description); } }



        public string UniqueIdentifier
        {
            get { return OBNOZO.Sdk.Dependencies.DependencyHelper.MakeSafeUniqueIdentifier(this, this.Parent.UniqueIdentifier, this.Id, this.Title, GroupId); }
        }

        public string ReadableElementName
        {
            get { return HelperFunctions.ReturnPropertyWhichIsNotNull(LocalizedTitle, Id, GroupId); }
        }

        public bool IsSameId(string id)
        {
            if (this.UniqueIdentifier == id)
                return true;
            return false;
        }
    }
}
