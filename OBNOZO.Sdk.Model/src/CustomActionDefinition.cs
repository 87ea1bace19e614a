using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;
using OBNOZO.Sdk.Dependencies;
using OBNOZO.Sdk.Utilities;
using OBNOZO.Sdk.Model.Extensions;

namespace OBNOZO.Sdk.Model
{
	[Serializable]
	[GeneratedCode("OBNOZO.XsdGenerator", "1.0.0.0")]
	[DesignerCategory("code")]
	[DebuggerStepThrough]
	[XmlType(Namespace = "http://schemas.microsoft.com/sharepoint/")]
	[SchemaUrl("http://msdn.microsoft.com/en-us/library/ms460194.aspx")]
	[Category("CustomActions")]
	[Description("CustomAction")]
	[XPath("/Elements/CustomAction", Namespace = "http://schemas.microsoft.com/sharepoint/")]
	public class CustomActionDefinition : ElementManifestChild, IDependencyInformationProvider, IElementSummaryProvider
	{
		private const string XPathTemplate = "/ns:Elements/ns:CustomAction[@Id='{0}']";
		private const string XPathTemplate2 = "/ns:Elements/ns:CustomAction[@ScriptSrc='{0}']";

		private UrlActionDefinition urlActionField;

		private CommandUIExtensionType commandUIExtensionField;

		private string[] textField;

		private RequiredAdminType requiredAdminField;

		private bool requiredAdminFieldSpecified;

		private string controlAssemblyField;

		private string controlClassField;

		private string controlSrcField;

		private string descriptionField;

		private string groupIdField;

		private string idField;

		private string featureIdField;

		private string imageUrlField;

		private string locationField;

		private string scriptSrcField;

		private string scriptBlockField;

		private CustomActionRegistrationType registrationTypeField;

		private bool registrationTypeFieldSpecified;

		private string registrationIdField;

		private TRUEFALSE requireSiteAdministratorField;

		private bool requireSiteAdministratorFieldSpecified;

		private string rightsField;

		private TRUEFALSE rootWebOnlyField;

		private bool rootWebOnlyFieldSpecified;

		private int sequenceField;

		private bool sequenceFieldSpecified;

		private TRUEFALSE showInListsField;

		private bool showInListsFieldSpecified;

		private TRUEFALSE showInReadOnlyContentTypesField;

		private bool showInReadOnlyContentTypesFieldSpecified;

		private TRUEFALSE showInSealedContentTypesField;

		private bool showInSealedContentTypesFieldSpecified;

		private string titleField;

		private string uIVersionField;

		private TRUEFALSE showIfWOPIProviderPresentField;

		private bool showIfWOPIProviderPresentFieldSpecified;

		public override ElementSummary GetSummary(string affectedProperty, bool withLineInfo = true)
		{
			if(string.IsNullOrEmpty(this.Id) && !string.IsNullOrEmpty(ScriptSrc)) 
				return BuildSummary(Title, string.Format(XPathTemplate2, ScriptSrc), affectedProperty, withLineInfo);

            return BuildSummary(Title, string.Format(XPathTemplate, Id), affectedProperty, withLineInfo);
		}

		[XmlIgnore]
		[DoNotIterate]
		public Dictionary<string, string> DisplayProperties
		{
			get
			{
				return new Dictionary<string, string> {
					{ "Title", LocalizedTitle },
				};
			}
		}

		[XmlIgnore]
		public string LocalizedTitle
		{
			get
			{ 
				return GetResourceString(Title, Title);
			}
		}

		[XmlIgnore]
		public string LocalizedDescription {
			get
			{ 
				return GetResourceString(this.Description, this.Description);
			}
		}

		public string UniqueIdentifier
		{
			get
			{
				return DependencyHelper.MakeSafeUniqueIdentifier(this, Parent.Parent.UniqueIdentifier, Id, Title, GroupId);
			}
		}

		public string ReadableElementName
		{
			get
			{
				return HelperFunctions.ReturnPropertyWhichIsNotNull(LocalizedTitle, Id, GroupId);
			}
		}

		public bool IsSameId(string id)
		{
			if(UniqueIdentifier == id)
				return true;
			return false;
		}

		[DoNotIterate]
		public UrlActionDefinition UrlAction
		{
			get
			{
				return this.urlActionField;
			}
			set
			{
				this.urlActionField = value;
			}
		}

		[DoNotIterate]
		public CommandUIExtensionType CommandUIExtension
		{
			get
			{
				return this.commandUIExtensionField;
			}
			set
			{
				this.commandUIExtensionField = value;
			}
		}

		[XmlText]
		public string[] Text
		{
			get
			{
				return this.textField;
			}
			set
			{
				this.textField = value;
			}
		}

		[XmlAttribute]
		public RequiredAdminType RequiredAdmin
		{
			get
			{
				return this.requiredAdminField;
			}
			set
			{
				this.requiredAdminField = value;
			}
		}

		[XmlIgnore]
		public bool RequiredAdminSpecified
		{
			get
			{
				return this.requiredAdminFieldSpecified;
			}
			set
			{
				this.requiredAdminFieldSpecified = value;
			}
		}

		[XmlAttribute]
		public string ControlAssembly
		{
			get
			{
				return this.controlAssemblyField;
			}
			set
			{
				this.controlAssemblyField = value;
			}
		}

		[XmlAttribute]
		public string ControlClass
		{
			get
			{
				return this.controlClassField;
			}
			set
			{
				this.controlClassField = value;
			}
		}

		[XmlAttribute]
		public string ControlSrc
		{
			get
			{
				return this.controlSrcField;
			}
			set
			{
				this.controlSrcField = value;
			}
		}

		[XmlAttribute]
		public string Description
		{
			get
			{
				return this.descriptionField;
			}
			set
			{
				this.descriptionField = value;
			}
		}

		[XmlAttribute]
		public string GroupId
		{
			get
			{
				return this.groupIdField;
			}
			set
			{
				this.groupIdField = value;
			}
		}

		[XmlAttribute]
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

		[XmlAttribute]
		public string FeatureId
		{
			get
			{
				return this.featureIdField;
			}
			set
			{
				this.featureIdField = value;
			}
		}

		[XmlAttribute]
		public string ImageUrl
		{
			get
			{
				return this.imageUrlField;
			}
			set
			{
				this.imageUrlField = value;
			}
		}

		[XmlAttribute]
		public string Location
		{
			get
			{
				return this.locationField;
			}
			set
			{
				this.locationField = value;
			}
		}

		[XmlAttribute]
		public string ScriptSrc
		{
			get
			{
				return this.scriptSrcField;
			}
			set
			{
				this.scriptSrcField = value;
			}
		}

		[XmlAttribute]
		public string ScriptBlock
		{
			get
			{
				return this.scriptBlockField;
			}
			set
			{
				this.scriptBlockField = value;
			}
		}

		[XmlAttribute]
		public CustomActionRegistrationType RegistrationType
		{
			get
			{
				return this.registrationTypeField;
			}
			set
			{
				this.registrationTypeField = value;
			}
		}

		[XmlIgnore]
		public bool RegistrationTypeSpecified
		{
			get
			{
				return this.registrationTypeFieldSpecified;
			}
			set
			{
				this.registrationTypeFieldSpecified = value;
			}
		}

		[XmlAttribute]
		public string RegistrationId
		{
			get
			{
				return this.registrationIdField;
			}
			set
			{
				this.registrationIdField = value;
			}
		}

		[XmlAttribute]
		public TRUEFALSE RequireSiteAdministrator
		{
			get
			{
				return this.requireSiteAdministratorField;
			}
			set
			{
				this.requireSiteAdministratorField = value;
			}
		}

		[XmlIgnore]
		public bool RequireSiteAdministratorSpecified
		{
			get
			{
				return this.requireSiteAdministratorFieldSpecified;
			}
			set
			{
				this.requireSiteAdministratorFieldSpecified = value;
			}
		}

		[XmlAttribute]
		public string Rights
		{
			get
			{
				return this.rightsField;
			}
			set
			{
				this.rightsField = value;
			}
		}

		[XmlAttribute]
		public TRUEFALSE RootWebOnly
		{
			get
			{
				return this.rootWebOnlyField;
			}
			set
			{
				this.rootWebOnlyField = value;
			}
		}

		[XmlIgnore]
		public bool RootWebOnlySpecified
		{
			get
			{
				return this.rootWebOnlyFieldSpecified;
			}
			set
			{
				this.rootWebOnlyFieldSpecified = value;
			}
		}

		[XmlAttribute]
		public int Sequence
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

		[XmlIgnore]
		public bool SequenceSpecified
		{
			get
			{
				return this.sequenceFieldSpecified;
			}
			set
			{
				this.sequenceFieldSpecified = value;
			}
		}

		[XmlAttribute]
		public TRUEFALSE ShowInLists
		{
			get
			{
				return this.showInListsField;
			}
			set
			{
				this.showInListsField = value;
			}
		}

		[XmlIgnore]
		public bool ShowInListsSpecified
		{
			get
			{
				return this.showInListsFieldSpecified;
			}
			set
			{
				this.showInListsFieldSpecified = value;
			}
		}

		[XmlAttribute]
		public TRUEFALSE ShowInReadOnlyContentTypes
		{
			get
			{
				return this.showInReadOnlyContentTypesField;
			}
			set
			{
				this.showInReadOnlyContentTypesField = value;
			}
		}

		[XmlIgnore]
		public bool ShowInReadOnlyContentTypesSpecified
		{
			get
			{
				return this.showInReadOnlyContentTypesFieldSpecified;
			}
			set
			{
				this.showInReadOnlyContentTypesFieldSpecified = value;
			}
		}

		[XmlAttribute]
		public TRUEFALSE ShowInSealedContentTypes
		{
			get
			{
				return this.showInSealedContentTypesField;
			}
			set
			{
				this.showInSealedContentTypesField = value;
			}
		}

		[XmlIgnore]
		public bool ShowInSealedContentTypesSpecified
		{
			get
			{
				return this.showInSealedContentTypesFieldSpecified;
			}
			set
			{
				this.showInSealedContentTypesFieldSpecified = value;
			}
		}

		[XmlAttribute]
		public string Title
		{
			get
			{
				return this.titleField;
			}
			set
			{
				this.titleField = value;
			}
		}

		[XmlAttribute]
		public string UIVersion
		{
			get
			{
				return this.uIVersionField;
			}
			set
			{
				this.uIVersionField = value;
			}
		}

		[XmlAttribute]
		public TRUEFALSE ShowIfWOPIProviderPresent
		{
			get
			{
				return this.showIfWOPIProviderPresentField;
			}
			set
			{
				this.showIfWOPIProviderPresentField = value;
			}
		}

		[XmlIgnore]
		public bool ShowIfWOPIProviderPresentSpecified
		{
			get
			{
				return this.showIfWOPIProviderPresentFieldSpecified;
			}
			set
			{
				this.showIfWOPIProviderPresentFieldSpecified = value;
			}
		}
	}
}
