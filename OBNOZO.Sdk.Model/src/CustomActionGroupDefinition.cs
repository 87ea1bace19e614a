using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;
using OBNOZO.Sdk.Dependencies;
using OBNOZO.Sdk.Utilities;

namespace OBNOZO.Sdk.Model
{
	[Serializable]
	[GeneratedCode("OBNOZO.XsdGenerator", "1.0.0.0")]
	[DesignerCategory("code")]
	[DebuggerStepThrough]
	[XmlType(Namespace = "http://schemas.microsoft.com/sharepoint/")]
	[SchemaUrl("http://msdn.microsoft.com/en-us/library/ms438085.aspx", Title = "CustomActionGroup Element (Custom Action)")]
	[Category("CustomActionGroups")]
	[Description("CustomActionGroup")]
	[XPath("/Elements/CustomActionGroup", Namespace = "http://schemas.microsoft.com/sharepoint/")]
	[SchemaUrl("http://msdn.microsoft.com/en-us/library/ms438085.aspx")]
	public class CustomActionGroupDefinition : ElementManifestChild, IDependencyInformationProvider, IElementSummaryProvider
	{
		private const string XPathTemplate = "/ns:Elements/ns:CustomActionGroup[@ID='{0}']";

		private UrlActionDefinition urlActionField;

		private string[] textField;

		private int sequenceField;

		private bool sequenceFieldSpecified;

		private string titleField;

		private string descriptionField;

		private string idField;

		private string locationField;

		private string imageUrlField;

		private RequiredAdminType requiredAdminField;

		private bool requiredAdminFieldSpecified;

		public override ElementSummary GetSummary(string affectedProperty, bool withLineInfo = true)
        {
            return BuildSummary(Title, string.Format(XPathTemplate, Id), affectedProperty, withLineInfo);
		}

		[XmlIgnore]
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
			get {
				return GetResourceString(this.Description, this.Description);
			}
		}

		public string UniqueIdentifier
		{
			get
			{
				return DependencyHelper.MakeSafeUniqueIdentifier(this, Id, Title);
			}
		}

		public string ReadableElementName
		{
			get
			{
				if(String.IsNullOrEmpty(LocalizedTitle))
					return Id;
				return LocalizedTitle;
			}
		}

		public bool IsSameId(string id)
		{
			if(Id == id)
				return true;
			return false;
		}

		[DoNotIterate]
		public UrlActionDefinition UrlAction {
			get {
				return this.urlActionField;
			}
			set
			{
				this.urlActionField = value;
			}
		}

		[XmlText()]
		public string[] Text {
			get
			{
				return this.textField;
			}
			set
			{
				this.textField = value;
			}
		}

		[XmlAttribute()]
		public int Sequence {
			get
			{
				return this.sequenceField;
			}
			set
			{
				this.sequenceField = value;
			}
		}

		[XmlIgnore()]
		public bool SequenceSpecified {
			get
			{
				return this.sequenceFieldSpecified;
			}
			set
			{
				this.sequenceFieldSpecified = value;
			}
		}

		[XmlAttribute()]
		public string Title {
			get
			{
				return this.titleField;
			}
			set
			{
				this.titleField = value;
			}
		}

		[XmlAttribute()]
		public string Description {
			get
			{
				return this.descriptionField;
			}
			set
			{
				this.descriptionField = value;
			}
		}

		[XmlAttribute()]
		public string Id {
			get
			{
				return this.idField;
			}
			set
			{
				this.idField = value;
			}
		}

		[XmlAttribute()]
		public string Location {
			get
			{
				return this.locationField;
			}
			set
			{
				this.locationField = value;
			}
		}

		[XmlAttribute()]
		public string ImageUrl {
			get
			{
				return this.imageUrlField;
			}
			set
			{
				this.imageUrlField = value;
			}
		}

		[XmlAttribute()]
		public RequiredAdminType RequiredAdmin {
			get
			{
				return this.requiredAdminField;
			}
			set
			{
				this.requiredAdminField = value;
			}
		}

		[XmlIgnore()]
		public bool RequiredAdminSpecified {
			get
			{
				return this.requiredAdminFieldSpecified;
			}
			set
			{
				this.requiredAdminFieldSpecified = value;
			}
		}
	}
}
