using System;
using System.Collections.Generic;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;
using OBNOZO.Sdk.Attributes;
using OBNOZO.Sdk.Dependencies;
using OBNOZO.Sdk.Engine;
using OBNOZO.Sdk.Model.Extensions;

namespace OBNOZO.Sdk.Model
{
	[Serializable]
	[Category("ListInstances")]
	[Description("ListInstance")]
	[SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/ms476062.aspx")]
	[GeneratedCode("OBNOZO.XsdGenerator", "1.0.0.0")]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	[XmlType(Namespace = "http://schemas.microsoft.com/sharepoint/")]
	[XPathAttribute("/Elements/ListInstance", Namespace = "http://schemas.microsoft.com/sharepoint/")]
	[SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/ms476062.aspx", Title = "ListInstance Element (List Instance)")]
	public class ListInstanceDefinition : ElementManifestChild, IDependencyInformationProvider, IElementSummaryProvider
	{
		private const string XPathTemplate = "/ns:Elements/ns:ListInstance[@Title='{0}' and @TemplateType='{1}']";
		private const string XPathTemplateAlternative = "/ns:Elements/ns:ListInstance[@Title='{0}']";

		private object itemField;
		private string[] textField;
		private string descriptionField;
		private string featureIdField;
		private string idField;
		private string titleField;
		private TRUEFALSE onQuickLaunchField;
		private bool onQuickLaunchFieldSpecified;
		private TRUEFALSE rootWebOnlyField;
		private bool rootWebOnlyFieldSpecified;
		private string quickLaunchUrlField;
		private string documentTemplateField;
		private int templateTypeField;
		private bool templateTypeFieldSpecified;
		private string urlField;
		private string customSchemaField;
		private string hyperlinkBaseUrlField;
		private TRUEFALSE versioningEnabledField;
		private bool versioningEnabledFieldSpecified;
		private TRUEFALSE hiddenField;
		private bool hiddenFieldSpecified;

		/// <summary>
		/// Get an element summary. For UI.
		/// </summary>
		/// <param name="affectedProperty">Affected propert for tweak the sumray with highlights</param>
		/// <param name="withLineInfo">Whether or not to calculate the linenumber etc.</param>
		/// <returns>An summary element</returns>
		public override ElementSummary GetSummary(string affectedProperty, bool withLineInfo = true)
		{
			return this.TemplateTypeSpecified ? BuildSummary(Title, String.Format(XPathTemplate, Title, TemplateType),  affectedProperty, withLineInfo) :
											  BuildSummary(Title, String.Format(XPathTemplateAlternative, Title),  affectedProperty, withLineInfo);
		}

		/// <summary>
		/// The dependency information for the IDependencyInformationProvider interface.
		/// </summary>
		[XmlIgnore]
		public Dictionary<string, string> DisplayProperties {
			get {
				return new Dictionary<string, string>
				{
					{ "Title", LocalizedTitle },
					{ "Description", LocalizedDescription },
					{ "FeatureId", FeatureId },
					{ "TemplateType", TemplateTypeSpecified ? TemplateType.ToString() : "" },
				};
			}
		}
		
		/// <summary>
		/// The list instance title in the current culture
		/// </summary>
		[XmlIgnore]
		public string LocalizedTitle {
			get {
				return GetResourceString(this.Title, this.Title, true);
			}
		}
		
		/// <summary>
		/// The list instance description in the current culture
		/// </summary>
		[XmlIgnore]
		public string LocalizedDescription {
			get {
				return GetResourceString(this.Description, this.Description, true);
			}
		}
		#region Dependency Interface
		/// <summary>
		/// The unique identifier for the IDependencyInformationProvider interface.
		/// </summary>
		/// <remarks>It is used for presenting it in the UI. Not for internal use in the API.</remarks>
		public string UniqueIdentifier {
			get {
				return DependencyHelper.MakeSafeUniqueIdentifier(this, Parent.Parent.UniqueIdentifier, Title, Url);
			}
		}

		/// <summary>
		/// The readable name for the IDependencyInformationProvider interface.
		/// </summary>
		/// <remarks>It is used for presenting it in the UI. Not for internal use in the API.</remarks>
		public override string ReadableElementName {
			get {
				return String.IsNullOrEmpty(this.LocalizedTitle) ? this.Id : this.LocalizedTitle;
			}
		}

		public bool IsSameId(string id)
		{
			if(id == this.Url)
				return true;
			return false;
		}

		#endregion

		#region Serialized properties
		[XmlElement("Data", typeof(DataDefinition))]
		[XmlElement("DataSource", typeof(ListDataSourceDefinition))]
		public object Item {
			get {
				return itemField;
			}
			set {
				itemField = value;
			}
		}

		[XmlText]
		public string[] Text {
			get {
				return textField;
			}
			set {
				textField = value;
			}
		}

		[XmlAttribute]
		[LocalizableProperty]
		public string Description {
			get {
				return descriptionField;
			}
			set {
				descriptionField = value;
			}
		}

		[XmlAttribute]
		public string FeatureId {
			get {
				return featureIdField;
			}
			set {
				featureIdField = value;
			}
		}

		[XmlAttribute]
		public string Id {
			get {
				return idField;
			}
			set {
				idField = value;
			}
		}

		[XmlAttribute]
		[LocalizableProperty]
		public string Title {
			get {
				return titleField;
			}
			set {
				titleField = value;
			}
		}

		[XmlAttribute]
		public TRUEFALSE OnQuickLaunch {
			get {
				return onQuickLaunchField;
			}
			set {
				onQuickLaunchField = value;
			}
		}

		[XmlIgnore]
		public bool OnQuickLaunchSpecified {
			get {
				return onQuickLaunchFieldSpecified;
			}
			set {
				onQuickLaunchFieldSpecified = value;
			}
		}

		[XmlAttribute]
		public TRUEFALSE RootWebOnly {
			get {
				return rootWebOnlyField;
			}
			set {
				rootWebOnlyField = value;
			}
		}

		[XmlIgnore]
		public bool RootWebOnlySpecified {
			get {
				return rootWebOnlyFieldSpecified;
			}
			set {
				rootWebOnlyFieldSpecified = value;
			}
		}

		[XmlAttribute]
		public string QuickLaunchUrl {
			get {
				return quickLaunchUrlField;
			}
			set {
				quickLaunchUrlField = value;
			}
		}

		[XmlAttribute]
		public string DocumentTemplate {
			get {
				return documentTemplateField;
			}
			set {
				documentTemplateField = value;
			}
		}

		[XmlAttribute]
		public int TemplateType {
			get {
				return templateTypeField;
			}
			set {
				templateTypeField = value;
			}
		}

		[XmlIgnore]
		public bool TemplateTypeSpecified {
			get {
				return templateTypeFieldSpecified;
			}
			set {
				templateTypeFieldSpecified = value;
			}
		}

		[XmlAttribute]
		public string Url {
			get {
				return urlField;
			}
			set {
				urlField = value;
			}
		}

		[XmlAttribute]
		public string CustomSchema {
			get {
				return customSchemaField;
			}
			set {
				customSchemaField = value;
			}
		}

		[XmlAttribute]
		public string HyperlinkBaseUrl {
			get {
				return hyperlinkBaseUrlField;
			}
			set {
				hyperlinkBaseUrlField = value;
			}
		}

		[XmlAttribute]
		public TRUEFALSE VersioningEnabled {
			get {
				return versioningEnabledField;
			}
			set {
				versioningEnabledField = value;
			}
		}

		[XmlIgnore]
		public bool VersioningEnabledSpecified {
			get {
				return versioningEnabledFieldSpecified;
			}
			set {
				versioningEnabledFieldSpecified = value;
			}
		}

		[XmlAttribute]
		public TRUEFALSE Hidden {
			get {
				return hiddenField;
			}
			set {
				hiddenField = value;
			}
		}

		[XmlIgnore]
		public bool HiddenSpecified {
			get {
				return hiddenFieldSpecified;
			}
			set {
				hiddenFieldSpecified = value;
			}
		}
		#endregion
	}
}
