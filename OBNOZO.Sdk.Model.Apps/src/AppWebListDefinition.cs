namespace OBNOZO.Sdk.Model.Apps
{
    using System;
    using System.CodeDom.Compiler;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Linq;
    using System.Xml.Serialization;
    using OBNOZO.Sdk;
    using OBNOZO.Sdk.Dependencies;
    using OBNOZO.Sdk.Engine;
    using OBNOZO.Sdk.Model.Extensions;
    using OBNOZO.Sdk.Utilities;

    /// <remarks />
    [GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(Namespace = "http://schemas.microsoft.com/sharepoint/AppWeb")]
    [DependencyInformation(CanContainElements = true)]
    [SchemaUrl("http://msdn.microsoft.com/en-us/library/ms415091.aspx")]
    [SchemaUrl("http://msdn.microsoft.com/en-us/library/aa543874.aspx", Title = "List Element (Site)")]
    [XmlRootAttribute("List", Namespace = "http://schemas.microsoft.com/sharepoint/AppWeb", IsNullable = false)]
    [XPath("/List", Namespace = "http://schemas.microsoft.com/sharepoint/")]
    [Description("ListDefinition")]
    [Category("ListDefinitions")]
    public class AppWebListDefinition
        : ChildItem<AppWebListTemplateDefinition>, IDependencyInformationProvider, IElementSummaryProvider
    {
        #region Serializable Properties

            private AppWebListMetaDataDefinition metaDataField;
            private string idField;
            private string nameField;
            private string titleField;
            private string urlField;
            private string defaultField;
            private long webImageWidthField;
            private bool webImageWidthFieldSpecified;
            private AppWebTRUEFALSE enableThumbnailsField;
            private bool enableThumbnailsFieldSpecified;
            private AppWebTRUEFALSE enableContentTypesField;
            private bool enableContentTypesFieldSpecified;
            private AppWebTRUEFALSE folderCreationField;
            private bool folderCreationFieldSpecified;
            private AppWebTRUEFALSE disableAttachmentsField;
            private bool disableAttachmentsFieldSpecified;
            private string eventSinkDataField;
            private AppWebTRUEFALSE orderedListField;
            private bool orderedListFieldSpecified;
            private AppWebTRUEFALSE forceDefaultContentTypeField;
            private bool forceDefaultContentTypeFieldSpecified;
            private AppWebTRUEFALSE fetchPropertyBagForListViewField;
            private bool fetchPropertyBagForListViewFieldSpecified;
            private AppWebTRUEFALSE privateListField;
            private bool privateListFieldSpecified;
            private string quickLaunchUrlField;
            private AppWebTRUEFALSE rootWebOnlyField;
            private bool rootWebOnlyFieldSpecified;
            private AppWebTRUEFALSE moderatedListField;
            private bool moderatedListFieldSpecified;
            private int draftVersionVisibilityField;
            private bool draftVersionVisibilityFieldSpecified;
            private int thumbnailSizeField;
            private bool thumbnailSizeFieldSpecified;
            private int defaultItemOpenField;
            private bool defaultItemOpenFieldSpecified;
            private AppWebTRUEFALSE versioningEnabledField;
            private bool versioningEnabledFieldSpecified;
            private AppWebTRUEFALSE enableMinorVersionsField;
            private bool enableMinorVersionsFieldSpecified;
            private AppWebTRUEFALSE moderationTypeField;
            private bool moderationTypeFieldSpecified;
            private int typeField;
            private bool typeFieldSpecified;
            private AppWebTRUEFALSE uRLEncodeField;
            private bool uRLEncodeFieldSpecified;
            private long webImageHeightField;
            private bool webImageHeightFieldSpecified;
            private int baseTypeField;
            private bool baseTypeFieldSpecified;
            private string directionField;
        #endregion

        /// <remarks />
        public AppWebListMetaDataDefinition MetaData
        {
            get
            {
                return this.metaDataField;
            }
            set
            {
                this.metaDataField = value;
            }
        }

        /// <remarks />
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

        /// <remarks />
        [XmlAttributeAttribute()]
        public string Name
        {
            get
            {
                return this.nameField;
            }
            set
            {
                this.nameField = value;
            }
        }

        /// <remarks />
        [XmlAttributeAttribute()]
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

        /// <remarks />
        [XmlAttributeAttribute()]
        public string Url
        {
            get
            {
                return this.urlField;
            }
            set
            {
                this.urlField = value;
            }
        }

        /// <remarks />
        [XmlAttributeAttribute()]
        public string Default
        {
            get
            {
                return this.defaultField;
            }
            set
            {
                this.defaultField = value;
            }
        }

        /// <remarks />
        [XmlAttributeAttribute()]
        public long WebImageWidth
        {
            get
            {
                return this.webImageWidthField;
            }
            set
            {
                this.webImageWidthField = value;
            }
        }

        /// <remarks />
        [XmlIgnoreAttribute()]
        public bool WebImageWidthSpecified
        {
            get
            {
                return this.webImageWidthFieldSpecified;
            }
            set
            {
                this.webImageWidthFieldSpecified = value;
            }
        }

        /// <remarks />
        [XmlAttributeAttribute()]
        public AppWebTRUEFALSE EnableThumbnails
        {
            get
            {
                return this.enableThumbnailsField;
            }
            set
            {
                this.enableThumbnailsField = value;
            }
        }

        /// <remarks />
        [XmlIgnoreAttribute()]
        public bool EnableThumbnailsSpecified
        {
            get
            {
                return this.enableThumbnailsFieldSpecified;
            }
            set
            {
                this.enableThumbnailsFieldSpecified = value;
            }
        }

        /// <remarks />
        [XmlAttributeAttribute()]
        public AppWebTRUEFALSE EnableContentTypes
        {
            get
            {
                return this.enableContentTypesField;
            }
            set
            {
                this.enableContentTypesField = value;
            }
        }

        /// <remarks />
        [XmlIgnoreAttribute()]
        public bool EnableContentTypesSpecified
        {
            get
            {
                return this.enableContentTypesFieldSpecified;
            }
            set
            {
                this.enableContentTypesFieldSpecified = value;
            }
        }

        /// <remarks />
        [XmlAttributeAttribute()]
        public AppWebTRUEFALSE FolderCreation
        {
            get
            {
                return this.folderCreationField;
            }
            set
            {
                this.folderCreationField = value;
            }
        }

        /// <remarks />
        [XmlIgnoreAttribute()]
        public bool FolderCreationSpecified
        {
            get
            {
                return this.folderCreationFieldSpecified;
            }
            set
            {
                this.folderCreationFieldSpecified = value;
            }
        }

        /// <remarks />
        [XmlAttributeAttribute()]
        public AppWebTRUEFALSE DisableAttachments
        {
            get
            {
                return this.disableAttachmentsField;
            }
            set
            {
                this.disableAttachmentsField = value;
            }
        }

        /// <remarks />
        [XmlIgnoreAttribute()]
        public bool DisableAttachmentsSpecified
        {
            get
            {
                return this.disableAttachmentsFieldSpecified;
            }
            set
            {
                this.disableAttachmentsFieldSpecified = value;
            }
        }

        /// <remarks />
        [XmlAttributeAttribute()]
        public string EventSinkData
        {
            get
            {
                return this.eventSinkDataField;
            }
            set
            {
                this.eventSinkDataField = value;
            }
        }

        /// <remarks />
        [XmlAttributeAttribute()]
        public AppWebTRUEFALSE OrderedList
        {
            get
            {
                return this.orderedListField;
            }
            set
            {
                this.orderedListField = value;
            }
        }

        /// <remarks />
        [XmlIgnoreAttribute()]
        public bool OrderedListSpecified
        {
            get
            {
                return this.orderedListFieldSpecified;
            }
            set
            {
                this.orderedListFieldSpecified = value;
            }
        }

        /// <remarks />
        [XmlAttributeAttribute()]
        public AppWebTRUEFALSE ForceDefaultContentType
        {
            get
            {
                return this.forceDefaultContentTypeField;
            }
            set
            {
                this.forceDefaultContentTypeField = value;
            }
        }

        /// <remarks />
        [XmlIgnoreAttribute()]
        public bool ForceDefaultContentTypeSpecified
        {
            get
            {
                return this.forceDefaultContentTypeFieldSpecified;
            }
            set
            {
                this.forceDefaultContentTypeFieldSpecified = value;
            }
        }

        /// <remarks />
        [XmlAttributeAttribute()]
        public AppWebTRUEFALSE FetchPropertyBagForListView
        {
            get
            {
                return this.fetchPropertyBagForListViewField;
            }
            set
            {
                this.fetchPropertyBagForListViewField = value;
            }
        }

        /// <remarks />
        [XmlIgnoreAttribute()]
        public bool FetchPropertyBagForListViewSpecified
        {
            get
            {
                return this.fetchPropertyBagForListViewFieldSpecified;
            }
            set
            {
                this.fetchPropertyBagForListViewFieldSpecified = value;
            }
        }
        /// <remarks />
        [XmlAttributeAttribute()]
        public AppWebTRUEFALSE PrivateList
        {
            get
            {
                return this.privateListField;
            }
            set
            {
                this.privateListField = value;
            }
        }

        /// <remarks />
        [XmlIgnoreAttribute()]
        public bool PrivateListSpecified
        {
            get
            {
                return this.privateListFieldSpecified;
            }
            set
            {
                this.privateListFieldSpecified = value;
            }
        }

        /// <remarks />
        [XmlAttributeAttribute()]
        public string QuickLaunchUrl
        {
            get
            {
                return this.quickLaunchUrlField;
            }
            set
            {
                this.quickLaunchUrlField = value;
            }
        }

        /// <remarks />
        [XmlAttributeAttribute()]
        public AppWebTRUEFALSE RootWebOnly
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

        /// <remarks />
        [XmlIgnoreAttribute()]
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

        /// <remarks />
        [XmlAttributeAttribute()]
        public AppWebTRUEFALSE ModeratedList
        {
            get
            {
                return this.moderatedListField;
            }
            set
            {
                this.moderatedListField = value;
            }
        }

        /// <remarks />
        [XmlIgnoreAttribute()]
        public bool ModeratedListSpecified
        {
            get
            {
                return this.moderatedListFieldSpecified;
            }
            set
            {
                this.moderatedListFieldSpecified = value;
            }
        }

        /// <remarks />
        [XmlAttributeAttribute()]
        public int DraftVersionVisibility
        {
            get
            {
                return this.draftVersionVisibilityField;
            }
            set
            {
                this.draftVersionVisibilityField = value;
            }
        }

        /// <remarks />
        [XmlIgnoreAttribute()]
        public bool DraftVersionVisibilitySpecified
        {
            get
            {
                return this.draftVersionVisibilityFieldSpecified;
            }
            set
            {
                this.draftVersionVisibilityFieldSpecified = value;
            }
        }

        /// <remarks />
        [XmlAttributeAttribute()]
        public int ThumbnailSize
        {
            get
            {
                return this.thumbnailSizeField;
            }
            set
            {
                this.thumbnailSizeField = value;
            }
        }

        /// <remarks />
        [XmlIgnoreAttribute()]
        public bool ThumbnailSizeSpecified
        {
            get
            {
                return this.thumbnailSizeFieldSpecified;
            }
            set
            {
                this.thumbnailSizeFieldSpecified = value;
            }
        }

        /// <remarks />
        [XmlAttributeAttribute()]
        public int DefaultItemOpen
        {
            get
            {
                return this.defaultItemOpenField;
            }
            set
            {
                this.defaultItemOpenField = value;
            }
        }

        /// <remarks />
        [XmlIgnoreAttribute()]
        public bool DefaultItemOpenSpecified
        {
            get
            {
                return this.defaultItemOpenFieldSpecified;
            }
            set
            {
                this.defaultItemOpenFieldSpecified = value;
            }
        }

        /// <remarks />
        [XmlAttributeAttribute()]
        public AppWebTRUEFALSE VersioningEnabled
        {
            get
            {
                return this.versioningEnabledField;
            }
            set
            {
                this.versioningEnabledField = value;
            }
        }

        /// <remarks />
        [XmlIgnoreAttribute()]
        public bool VersioningEnabledSpecified
        {
            get
            {
                return this.versioningEnabledFieldSpecified;
            }
            set
            {
                this.versioningEnabledFieldSpecified = value;
            }
        }

        /// <remarks />
        [XmlAttributeAttribute()]
        public AppWebTRUEFALSE EnableMinorVersions
        {
            get
            {
                return this.enableMinorVersionsField;
            }
            set
            {
                this.enableMinorVersionsField = value;
            }
        }

        /// <remarks />
        [XmlIgnoreAttribute()]
        public bool EnableMinorVersionsSpecified
        {
            get
            {
                return this.enableMinorVersionsFieldSpecified;
            }
            set
            {
                this.enableMinorVersionsFieldSpecified = value;
            }
        }

        /// <remarks />
        [XmlAttributeAttribute()]
        public AppWebTRUEFALSE ModerationType
        {
            get
            {
                return this.moderationTypeField;
            }
            set
            {
                this.moderationTypeField = value;
            }
        }

        /// <remarks />
        [XmlIgnoreAttribute()]
        public bool ModerationTypeSpecified
        {
            get
            {
                return this.moderationTypeFieldSpecified;
            }
            set
            {
                this.moderationTypeFieldSpecified = value;
            }
        }

        /// <remarks />
        [XmlAttributeAttribute()]
        public int Type
        {
            get
            {
                return this.typeField;
            }
            set
            {
                this.typeField = value;
            }
        }

        /// <remarks />
        [XmlIgnoreAttribute()]
        public bool TypeSpecified
        {
            get
            {
                return this.typeFieldSpecified;
            }
            set
            {
                this.typeFieldSpecified = value;
            }
        }

        /// <remarks />
        [XmlAttributeAttribute()]
        public AppWebTRUEFALSE URLEncode
        {
            get
            {
                return this.uRLEncodeField;
            }
            set
            {
                this.uRLEncodeField = value;
            }
        }

        /// <remarks />
        [XmlIgnoreAttribute()]
        public bool URLEncodeSpecified
        {
            get
            {
                return this.uRLEncodeFieldSpecified;
            }
            set
            {
                this.uRLEncodeFieldSpecified = value;
            }
        }

        /// <remarks />
        [XmlAttributeAttribute()]
        public long WebImageHeight
        {
            get
            {
                return this.webImageHeightField;
            }
            set
            {
                this.webImageHeightField = value;
            }
        }

        /// <remarks />
        [XmlIgnoreAttribute()]
        public bool WebImageHeightSpecified
        {
            get
            {
                return this.webImageHeightFieldSpecified;
            }
            set
            {
                this.webImageHeightFieldSpecified = value;
            }
        }

        /// <remarks />
        [XmlAttributeAttribute()]
        public int BaseType
        {
            get
            {
                return this.baseTypeField;
            }
            set
            {
                this.baseTypeField = value;
            }
        }

        /// <remarks />
        [XmlIgnoreAttribute()]
        public bool BaseTypeSpecified
        {
            get
            {
                return this.baseTypeFieldSpecified;
            }
            set
            {
                this.baseTypeFieldSpecified = value;
            }
        }

        /// <remarks />
        [XmlAttributeAttribute()]
        public string Direction
        {
            get
            {
                return this.directionField;
            }
            set
            {
                this.directionField = value;
            }
        }

        #region Addins Derived Properties 
        /// <summary>
        /// Gets or sets the element file.
        /// </summary>
        /// <value>The element file.</value>
        [XmlIgnore]
        public string ElementFile { get; set; }

        /// <summary>
        /// Gets or sets the name of the element file.
        /// </summary>
        /// <value>The name of the element file.</value>
        [XmlIgnore]
        public string ElementFileName { get; set; }

        /// <summary>
        /// Gets or sets the name of the hive relative file.
        /// </summary>
        /// <value>The name of the hive relative file.</value>
        [XmlIgnore]
        public string HiveRelativeFileName { get; set; }

        /// <summary>
        /// Gets or sets the name of the WSP relative file.
        /// </summary>
        /// <value>The name of the WSP relative file.</value>
        [XmlIgnore]
        public string WspRelativeFileName { get; set; }
        #endregion

        string XPathTemplate = string.Empty;

        #region Events
        protected override void OnBuildUp(IServiceProvider serviceProvider)
        {
            IServiceProvider sp = serviceProvider;
            base.OnBuildUp(sp);

            if (MetaData != null)
            {
                if (MetaData.ContentTypes != null)
                {
                    MetaData.ContentTypes.Items.Enum().Where(x => typeof(AppWebContentTypeRefDefinition).IsAssignableFrom(x.GetType()))
                        .Each(element => ParentPackage.Register(element as IDependencyInformationProvider));
                }

                if (MetaData.Fields != null)
                {
                    MetaData.Fields.Field.Each(x => ParentPackage.Register(x));
                }
            }

            if ((base.Parent.Parent as AppWebElementManifestReference) != null)
            {
                // Figure out the WSP relative filename if
                // unknown.
                AppWebFeatureDefinition feature
                    = (base.Parent.Parent as AppWebElementManifestReference).Parent;

                WspRelativeFileName
                    = System.IO.Path.Combine(feature.FeatureName, this.ElementFileName)
                                    .Replace('/', '\\');

                HiveRelativeFileName
                    = System.IO.Path.Combine(@"TEMPLATE\FEATURES\" + feature.FeatureName, this.ElementFileName);
            }

            this.XPathTemplate = "/ns:List";
        }
        #endregion Events

        #region Summary helper methods
        /// <summary>
        /// Gets the summary.
        /// </summary>
        /// <param name="affectedProperty">The affected property.</param>
        /// <param name="withLineInfo">if set to <c>true</c> [with line info].</param>
        public ElementSummary GetSummary(string affectedProperty, bool withLineInfo = true)
        {
            ElementSummaryData data = new ElementSummaryData(ParentPackage);

            data.Name = this.ReadableElementName;
            data.WspRelativeFileName = this.WspRelativeFileName;
            data.WspRelativeSourceCodeFilename = ElementFile.Substring(ParentApplication.AnalysisLocation.Length + 1);
            data.HiveRelativeFileName = this.HiveRelativeFileName;
            data.LineInfo = withLineInfo
                                ? Location.Find(ElementFile, XPathTemplate,
                                                          affectedProperty, null)
                                : new NulloXmlElementInfo();
            data.TempFileName = ElementFile;

            return new ElementSummary(data);
        }

        private string ExcludeBaseType(string type)
        {
            if (type.Contains("{"))
            {  //We do have a base template
                return type.Substring(0, type.LastIndexOf("{"));
            }
            else
            {
                return String.Empty;
            }
        }
        #endregion

        #region Interface implementation
        public bool IsSameId(string id)
        {
            if (id == UniqueIdentifier) return true;
            else return false;
        }
        #endregion

        #region Helper Members

        /// <summary>
        /// Gets the localized title.
        /// </summary>
        /// <value>The localized title.</value>
        [XmlIgnore]
        public string LocalizedTitle
        {
            get
            {
                return base.GetResourceString(this.Title, this.Title, true);
            }
        }

        /// <summary>
        /// Gets the localized default description.
        /// </summary>
        /// <value>The localized default description.</value>
        [XmlIgnore]
        public string LocalizedDefaultDescription
        {
            get
            {
                return this.MetaData == null
                    ? null
                    : base.GetResourceString(this.MetaData.DefaultDescription, this.MetaData.DefaultDescription, true);
            }
        }

        /// <summary>
        /// Gets the unique identifier.
        /// </summary>
        /// <value>The unique identifier.</value>
        public string UniqueIdentifier
        {
            get
            {
                return DependencyHelper.MakeSafeUniqueIdentifier(this,
                        Parent.UniqueIdentifier, ElementFileName, this.Name, this.Type.ToString());
            }
        }

        /// <summary>
        /// Gets the name of the readable element.
        /// </summary>
        /// <value>The name of the readable element.</value>
        public string ReadableElementName
        {
            get
            {
                return this.MakeReadableName(this.LocalizedTitle, this.Name, this.Title);
            }
        }

        /// <summary>
        /// Gets the display properties.
        /// </summary>
        /// <value>The display properties.</value>
        [XmlIgnore]
        public Dictionary<string, string> DisplayProperties
        {
            get
            {
                Dictionary<string, string> props
                    = new Dictionary<string, string>()
                {
                    { "Name", this.Name },
                    { "Title", this.LocalizedTitle },
                    { "Description", this.LocalizedDefaultDescription }
                };

                return props;
            }
        }
        #endregion
    }
}
