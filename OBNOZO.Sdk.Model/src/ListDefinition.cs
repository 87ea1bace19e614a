using System;
using System.Linq;
using System.Collections.Generic;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Xml.Serialization;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Attributes;
using OBNOZO.Sdk.Dependencies;
using OBNOZO.Sdk.Utilities;
using OBNOZO.Sdk.Engine;
using OBNOZO.Sdk.Model.Extensions;

namespace OBNOZO.Sdk.Model
{
	[Serializable]
	[Category("ListDefinitions")]
	[Description("ListDefinition")]
	[SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/ms415091.aspx")]
	[DependencyInformation(CanContainElements = true)]
	[GeneratedCode("OBNOZO.XsdGenerator", "1.0.0.0")]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	[XmlType(Namespace = "http://schemas.microsoft.com/sharepoint/")]
	[XmlRoot("List", Namespace = "http://schemas.microsoft.com/sharepoint/", IsNullable = false)]
	[XPathAttribute("/List", Namespace = "http://schemas.microsoft.com/sharepoint/")]
	[SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/aa543874.aspx", Title = "List Element (Site)")]
	public class ListDefinition : ChildItem<ListTemplateDefinition>, IDependencyInformationProvider, IElementSummaryProvider
	{
		const string HiveTemplate = @"SharePointRoot\TEMPLATE\FEATURES\{0}";

		private ListMetaDataDefinition metaDataField;
		private string idField;
		private string nameField;
		private string titleField;
		private string urlField;
		private string defaultField;
		private long webImageWidthField;
		private bool webImageWidthFieldSpecified;
		private TRUEFALSE enableThumbnailsField;
		private bool enableThumbnailsFieldSpecified;
		private TRUEFALSE enableContentTypesField;
		private bool enableContentTypesFieldSpecified;
		private TRUEFALSE folderCreationField;
		private bool folderCreationFieldSpecified;
		private TRUEFALSE disableAttachmentsField;
		private bool disableAttachmentsFieldSpecified;
		private string eventSinkAssemblyField;
		private string eventSinkClassField;
		private string eventSinkDataField;
		private TRUEFALSE orderedListField;
		private bool orderedListFieldSpecified;
		private TRUEFALSE forceDefaultContentTypeField;
		private bool forceDefaultContentTypeFieldSpecified;
		private TRUEFALSE fetchPropertyBagForListViewField;
		private bool fetchPropertyBagForListViewFieldSpecified;
		private TRUEFALSE privateListField;
		private bool privateListFieldSpecified;
		private string quickLaunchUrlField;
		private TRUEFALSE rootWebOnlyField;
		private bool rootWebOnlyFieldSpecified;
		private TRUEFALSE moderatedListField;
		private bool moderatedListFieldSpecified;
		private int draftVersionVisibilityField;
		private bool draftVersionVisibilityFieldSpecified;
		private int thumbnailSizeField;
		private bool thumbnailSizeFieldSpecified;
		private int defaultItemOpenField;
		private bool defaultItemOpenFieldSpecified;
		private TRUEFALSE versioningEnabledField;
		private bool versioningEnabledFieldSpecified;
		private TRUEFALSE enableMinorVersionsField;
		private bool enableMinorVersionsFieldSpecified;
		private TRUEFALSE moderationTypeField;
		private bool moderationTypeFieldSpecified;
		private int typeField;
		private bool typeFieldSpecified;
		private TRUEFALSE uRLEncodeField;
		private bool uRLEncodeFieldSpecified;
		private long webImageHeightField;
		private bool webImageHeightFieldSpecified;
		private int baseTypeField;
		private bool baseTypeFieldSpecified;
		private string directionField;
		private BrowserFileHandlingType browserFileHandlingField;
		private bool browserFileHandlingFieldSpecified;

		private string XPathTemplate = "";

		#region NonSerialized properties
		/// <summary>
		/// The file where the file was defined
		/// </summary>
		[XmlIgnore]
		public string ElementFile{ get;set; }
		
		/// <summary>
		/// the Attribute "Location" of the element manifest, i.e. the file that contains part of the definition
		/// </summary>
		[XmlIgnore]
		public string ElementFileName{ get;set; }
		
		/// <summary>
		/// Absolute (pragmatic) path to the file in the hive - i.e.: SharePointRoot\\TEMPLATE\\FEATURES\\{feature}\\{file}
		/// </summary>
		[XmlIgnore]
		public string HiveRelativeFileName{ get; set; }

		/// <summary>
		/// Relative path of the location of this element (normally a position in the FEATURES folder) inside a real wsp file 
		/// </summary>
		[XmlIgnore]
		public string WspRelativeFileName{ get; set; }
		#endregion
		
		#region Build process
		protected override void OnBuildUp(IServiceProvider serviceProvider)
		{
			base.OnBuildUp(serviceProvider);
			
			if(MetaData != null)
			{
				if(MetaData.ContentTypes != null)
				{
					//from the design, the only way to determine a contenttypebinding is to find if contenttypes have been defined and create 
					//the bindings of those. In other words: bindings cannot be used for something else that creation of bindings.
					MetaData.ContentTypes.Items.Enum().Where(item => item is ContentTypeDefinition).Each(ad=>(ad as ContentTypeDefinition).BuildUp(this, serviceProvider));
				}
				
				if(MetaData.Fields != null)
					MetaData.Fields.Field.Each(ad=>ad.BuildUp(this, serviceProvider));
			}
			
			if(this.Parent.Parent is ElementManifestReference)
			{
				var feature = (this.Parent.Parent as ElementManifestReference).Parent;
				this.WspRelativeFileName = Path.Combine(feature.FeatureName, this.ElementFileName).Replace("/", "\\");
				this.HiveRelativeFileName = Path.Combine(String.Format(HiveTemplate, feature.FeatureName), ElementFileName);

			}
			
			XPathTemplate = "/ns:List";

		}
		#endregion

		#region Properties
		/// <summary>
		/// Get an element summary. For UI.
		/// </summary>
		/// <param name="affectedProperty">Affected propert for tweak the sumray with highlights</param>
		/// <param name="withLineInfo">Whether or not to calculate the linenumber etc.</param>
		/// <returns>An summary element</returns>
		public ElementSummary GetSummary(string affectedProperty, bool withLineInfo = true)
		{
			ElementSummaryData data = new ElementSummaryData(this.ParentPackage){
				Name = ReadableElementName,
				WspRelativeFileName = WspRelativeFileName,
				WspRelativeSourceCodeFilename = this.ElementFile.Substring(base.ParentApplication.AnalysisLocation.Length+1),
				HiveRelativeFileName = HiveRelativeFileName,
				LineInfo = withLineInfo ? Location.Find(this.ElementFile, XPathTemplate, affectedProperty) : new NulloXmlElementInfo(),
			};
			data.TempFileName = this.ElementFile;
			
			return new ElementSummary(data);

		}
		
		/// <summary>
		/// Check whether the provided ID is the same as this element's unique identifier
		/// </summary>
		/// <param name="id">An ID (guid)</param>
		/// <returns>True if the ID is the same as this element's unique identifier</returns>
		public bool IsSameId(string id)
		{
			if(id == UniqueIdentifier)
				return true;
			return false;
		}
		
		/// <summary>
		/// The list title in the current culture
		/// </summary>
		[XmlIgnore]
		public string LocalizedTitle {
			get {
				return GetResourceString(this.Title, this.Title, true);
			}
		}
		
		/// <summary>
		/// The default description in the current culture
		/// </summary>
		[XmlIgnore]
		public string LocalizedDefaultDescription {
			get {
				string description = MetaData != null ? MetaData.DefaultDescription : null;
				return GetResourceString(description, description, true);
			}
		}
		#endregion
		#region Dependency Interface
		/// <summary>
		/// The unique identifier for the IDependencyInformationProvider interface.
		/// </summary>
		/// <remarks>It is used for presenting it in the UI. Not for internal use in the API.</remarks>
		public string UniqueIdentifier {
			get {
				return DependencyHelper.MakeSafeUniqueIdentifier(this, Parent.UniqueIdentifier, ElementFileName, Name, Type.ToString());
			}
		}

		/// <summary>
		/// The readable name for the IDependencyInformationProvider interface.
		/// </summary>
		/// <remarks>It is used for presenting it in the UI. Not for internal use in the API.</remarks>
		public string ReadableElementName {
			get {
				return MakeReadableName(LocalizedTitle, Name, Title);
			}
		}

		/// <summary>
		/// The dependency information for the IDependencyInformationProvider interface.
		/// </summary>
		[XmlIgnore]
		public Dictionary<string, string> DisplayProperties {
			get {
				return new Dictionary<string, string>
				{
					{ "Name", Name },
					{ "Title", LocalizedTitle },
					{ "DefaultDescription", LocalizedDefaultDescription },
				};
			}
		}
		#endregion

		#region Serialized properties
		public ListMetaDataDefinition MetaData {
			get {
				return metaDataField;
			}
			set {
				metaDataField = value;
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
		public string Name {
			get {
				return nameField;
			}
			set {
				nameField = value;
			}
		}

		[XmlAttribute]
		public string Title {
			get {
				return titleField;
			}
			set {
				titleField = value;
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
		public string Default {
			get {
				return defaultField;
			}
			set {
				defaultField = value;
			}
		}

		[XmlAttribute]
		public long WebImageWidth {
			get {
				return webImageWidthField;
			}
			set {
				webImageWidthField = value;
			}
		}

		[XmlIgnore]
		public bool WebImageWidthSpecified {
			get {
				return webImageWidthFieldSpecified;
			}
			set {
				webImageWidthFieldSpecified = value;
			}
		}

		[XmlAttribute]
		public TRUEFALSE EnableThumbnails {
			get {
				return enableThumbnailsField;
			}
			set {
				enableThumbnailsField = value;
			}
		}

		[XmlIgnore]
		public bool EnableThumbnailsSpecified {
			get {
				return enableThumbnailsFieldSpecified;
			}
			set {
				enableThumbnailsFieldSpecified = value;
			}
		}

		[XmlAttribute]
		public TRUEFALSE EnableContentTypes {
			get {
				return enableContentTypesField;
			}
			set {
				enableContentTypesField = value;
			}
		}

		[XmlIgnore]
		public bool EnableContentTypesSpecified {
			get {
				return enableContentTypesFieldSpecified;
			}
			set {
				enableContentTypesFieldSpecified = value;
			}
		}

		[XmlAttribute]
		public TRUEFALSE FolderCreation {
			get {
				return folderCreationField;
			}
			set {
				folderCreationField = value;
			}
		}

		[XmlIgnore]
		public bool FolderCreationSpecified {
			get {
				return folderCreationFieldSpecified;
			}
			set {
				folderCreationFieldSpecified = value;
			}
		}

		[XmlAttribute]
		public TRUEFALSE DisableAttachments {
			get {
				return disableAttachmentsField;
			}
			set {
				disableAttachmentsField = value;
			}
		}

		[XmlIgnore]
		public bool DisableAttachmentsSpecified {
			get {
				return disableAttachmentsFieldSpecified;
			}
			set {
				disableAttachmentsFieldSpecified = value;
			}
		}

		[XmlAttribute]
		public string EventSinkAssembly {
			get {
				return eventSinkAssemblyField;
			}
			set {
				eventSinkAssemblyField = value;
			}
		}

		[XmlAttribute]
		public string EventSinkClass {
			get {
				return eventSinkClassField;
			}
			set {
				eventSinkClassField = value;
			}
		}

		[XmlAttribute]
		public string EventSinkData {
			get {
				return eventSinkDataField;
			}
			set {
				eventSinkDataField = value;
			}
		}

		[XmlAttribute]
		public TRUEFALSE OrderedList {
			get {
				return orderedListField;
			}
			set {
				orderedListField = value;
			}
		}

		[XmlIgnore]
		public bool OrderedListSpecified {
			get {
				return orderedListFieldSpecified;
			}
			set {
				orderedListFieldSpecified = value;
			}
		}

		[XmlAttribute]
		public TRUEFALSE ForceDefaultContentType {
			get {
				return forceDefaultContentTypeField;
			}
			set {
				forceDefaultContentTypeField = value;
			}
		}

		[XmlIgnore]
		public bool ForceDefaultContentTypeSpecified {
			get {
				return forceDefaultContentTypeFieldSpecified;
			}
			set {
				forceDefaultContentTypeFieldSpecified = value;
			}
		}

		[XmlAttribute]
		public TRUEFALSE FetchPropertyBagForListView {
			get {
				return fetchPropertyBagForListViewField;
			}
			set {
				fetchPropertyBagForListViewField = value;
			}
		}

		[XmlIgnore]
		public bool FetchPropertyBagForListViewSpecified {
			get {
				return fetchPropertyBagForListViewFieldSpecified;
			}
			set {
				fetchPropertyBagForListViewFieldSpecified = value;
			}
		}

		[XmlAttribute]
		public TRUEFALSE PrivateList {
			get {
				return privateListField;
			}
			set {
				privateListField = value;
			}
		}

		[XmlIgnore]
		public bool PrivateListSpecified {
			get {
				return privateListFieldSpecified;
			}
			set {
				privateListFieldSpecified = value;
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
		public TRUEFALSE ModeratedList {
			get {
				return moderatedListField;
			}
			set {
				moderatedListField = value;
			}
		}

		[XmlIgnore]
		public bool ModeratedListSpecified {
			get {
				return moderatedListFieldSpecified;
			}
			set {
				moderatedListFieldSpecified = value;
			}
		}

		[XmlAttribute]
		public int DraftVersionVisibility {
			get {
				return draftVersionVisibilityField;
			}
			set {
				draftVersionVisibilityField = value;
			}
		}

		[XmlIgnore]
		public bool DraftVersionVisibilitySpecified {
			get {
				return draftVersionVisibilityFieldSpecified;
			}
			set {
				draftVersionVisibilityFieldSpecified = value;
			}
		}

		[XmlAttribute]
		public int ThumbnailSize {
			get {
				return thumbnailSizeField;
			}
			set {
				thumbnailSizeField = value;
			}
		}

		[XmlIgnore]
		public bool ThumbnailSizeSpecified {
			get {
				return thumbnailSizeFieldSpecified;
			}
			set {
				thumbnailSizeFieldSpecified = value;
			}
		}

		[XmlAttribute]
		public int DefaultItemOpen {
			get {
				return defaultItemOpenField;
			}
			set {
				defaultItemOpenField = value;
			}
		}

		[XmlIgnore]
		public bool DefaultItemOpenSpecified {
			get {
				return defaultItemOpenFieldSpecified;
			}
			set {
				defaultItemOpenFieldSpecified = value;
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
		public TRUEFALSE EnableMinorVersions {
			get {
				return enableMinorVersionsField;
			}
			set {
				enableMinorVersionsField = value;
			}
		}

		[XmlIgnore]
		public bool EnableMinorVersionsSpecified {
			get {
				return enableMinorVersionsFieldSpecified;
			}
			set {
				enableMinorVersionsFieldSpecified = value;
			}
		}

		[XmlAttribute]
		public TRUEFALSE ModerationType {
			get {
				return moderationTypeField;
			}
			set {
				moderationTypeField = value;
			}
		}

		[XmlIgnore]
		public bool ModerationTypeSpecified {
			get {
				return moderationTypeFieldSpecified;
			}
			set {
				moderationTypeFieldSpecified = value;
			}
		}

		[XmlAttribute]
		public int Type {
			get {
				return typeField;
			}
			set {
				typeField = value;
			}
		}

		[XmlIgnore]
		public bool TypeSpecified {
			get {
				return typeFieldSpecified;
			}
			set {
				typeFieldSpecified = value;
			}
		}

		[XmlAttribute]
		public TRUEFALSE URLEncode {
			get {
				return uRLEncodeField;
			}
			set {
				uRLEncodeField = value;
			}
		}

		[XmlIgnore]
		public bool URLEncodeSpecified {
			get {
				return uRLEncodeFieldSpecified;
			}
			set {
				uRLEncodeFieldSpecified = value;
			}
		}

		[XmlAttribute]
		public long WebImageHeight {
			get {
				return webImageHeightField;
			}
			set {
				webImageHeightField = value;
			}
		}

		[XmlIgnore]
		public bool WebImageHeightSpecified {
			get {
				return webImageHeightFieldSpecified;
			}
			set {
				webImageHeightFieldSpecified = value;
			}
		}

		[XmlAttribute]
		public int BaseType {
			get {
				return baseTypeField;
			}
			set {
				baseTypeField = value;
			}
		}

		[XmlIgnore]
		public bool BaseTypeSpecified {
			get {
				return baseTypeFieldSpecified;
			}
			set {
				baseTypeFieldSpecified = value;
			}
		}

		[XmlAttribute]
		public string Direction {
			get {
				return directionField;
			}
			set {
				directionField = value;
			}
		}

		[XmlAttribute]
		public BrowserFileHandlingType BrowserFileHandling {
			get {
				return browserFileHandlingField;
			}
			set {
				browserFileHandlingField = value;
			}
		}

		[XmlIgnore]
		public bool BrowserFileHandlingSpecified {
			get {
				return browserFileHandlingFieldSpecified;
			}
			set {
				browserFileHandlingFieldSpecified = value;
			}
		}
		#endregion
	}
}
