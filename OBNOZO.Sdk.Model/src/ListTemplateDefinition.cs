namespace OBNOZO.Sdk.Model
{
    using OBNOZO.Sdk.Attributes;
    using OBNOZO.Sdk.Dependencies;
    using OBNOZO.Sdk.Model.Extensions;
    using OBNOZO.Sdk.Utilities;
    using System;
    using System.CodeDom.Compiler;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Xml.Serialization;

    /// <remarks/>
    [GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XPathAttribute("/Project/ListTemplates/ListTemplate", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPathAttribute("/Elements/ListTemplate", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/ms439434.aspx", Title="ListTemplate Element (Site)")]
    [SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/bb266243.aspx", Title="ListTemplate Element (DeploymentManifest)")]
    [SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/ms462947.aspx")]
    [XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sharepoint/")]
    [CategoryAttribute("ListTemplates")]
    [DependencyInformationAttribute(CanContainElements=true)]
    [DescriptionAttribute("ListTemplate")]
    public class ListTemplateDefinition : ChildItem<object>, IDependencyInformationProvider, IElementSummaryProvider {

        private TRUEFALSE uniqueField;

        private bool uniqueFieldSpecified;

        private int typeField;

        private bool typeFieldSpecified;

        private string securityBitsField;

        private TRUEFALSE rootWebOnlyField;

        private bool rootWebOnlyFieldSpecified;

        private TRUEFALSE catalogField;

        private bool catalogFieldSpecified;

        private TRUEFALSE defaultField;

        private bool defaultFieldSpecified;

        private string displayNameField;

        private string descriptionField;

        private int documentTemplateField;

        private bool documentTemplateFieldSpecified;

        private TRUEFALSE dontSaveInTemplateField;

        private bool dontSaveInTemplateFieldSpecified;

        private TRUEFALSE allowDeletionField;

        private bool allowDeletionFieldSpecified;

        private TRUEFALSE disableAttachmentsField;

        private bool disableAttachmentsFieldSpecified;

        private TrueFalseMixed enableModerationField;

        private bool enableModerationFieldSpecified;

        private TRUEFALSE hiddenField;

        private bool hiddenFieldSpecified;

        private TRUEFALSE hiddenListField;

        private bool hiddenListFieldSpecified;

        private string imageField;

        private TRUEFALSE mustSaveRootFilesField;

        private bool mustSaveRootFilesFieldSpecified;

        private string nameField;

        private TRUEFALSE onQuickLaunchField;

        private bool onQuickLaunchFieldSpecified;

        private TRUEFALSE cacheSchemaField;

        private bool cacheSchemaFieldSpecified;

        private TRUEFALSE noCrawlField;

        private bool noCrawlFieldSpecified;

        private TRUEFALSE followableField;

        private bool followableFieldSpecified;

        private TRUEFALSE restrictUserUpdatesField;

        private bool restrictUserUpdatesFieldSpecified;

        private TRUEFALSE allowEveryoneViewItemsField;

        private bool allowEveryoneViewItemsFieldSpecified;

        private TRUEFALSE alwaysIncludeContentField;

        private bool alwaysIncludeContentFieldSpecified;

        private string pathField;

        private string syncTypeField;

        private string setupPathField;

        private BaseType baseTypeField;

        private bool baseTypeFieldSpecified;

        private string editPageField;

        private string featureIdField;

        private TRUEFALSE folderCreationField;

        private bool folderCreationFieldSpecified;

        private TRUEFALSE multipleTypesField;

        private bool multipleTypesFieldSpecified;

        private TRUEFALSE disallowContentTypesField;

        private bool disallowContentTypesFieldSpecified;

        private string newPageField;

        private long sequenceField;

        private bool sequenceFieldSpecified;

        private TRUEFALSE versioningEnabledField;

        private bool versioningEnabledFieldSpecified;

        private ListTemplateCategoryType categoryField;

        private bool categoryFieldSpecified;

        private TRUEFALSE useRootFolderForNavigationField;

        private bool useRootFolderForNavigationFieldSpecified;

        private TRUEFALSE documentAsEnclosureField;

        private bool documentAsEnclosureFieldSpecified;

        private TRUEFALSE enablePeopleSelectorField;

        private bool enablePeopleSelectorFieldSpecified;

        private TRUEFALSE enableResourceSelectorField;

        private bool enableResourceSelectorFieldSpecified;

        private string[] textField;

        private string XPathTemplate = string.Empty;

        /// <remarks/>
        [XmlAttributeAttribute()]
        public TRUEFALSE Unique {
            get {
                return this.uniqueField;
            }
            set {
                this.uniqueField = value;
            }
        }

        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool UniqueSpecified {
            get {
                return this.uniqueFieldSpecified;
            }
            set {
                this.uniqueFieldSpecified = value;
            }
        }

        /// <remarks/>
        [XmlAttributeAttribute()]
        public int Type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }

        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool TypeSpecified {
            get {
                return this.typeFieldSpecified;
            }
            set {
                this.typeFieldSpecified = value;
            }
        }

        /// <remarks/>
        [XmlAttributeAttribute()]
        public string SecurityBits {
            get {
                return this.securityBitsField;
            }
            set {
                this.securityBitsField = value;
            }
        }

        /// <remarks/>
        [XmlAttributeAttribute()]
        public TRUEFALSE RootWebOnly {
            get {
                return this.rootWebOnlyField;
            }
            set {
                this.rootWebOnlyField = value;
            }
        }

        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool RootWebOnlySpecified {
            get {
                return this.rootWebOnlyFieldSpecified;
            }
            set {
                this.rootWebOnlyFieldSpecified = value;
            }
        }

        /// <remarks/>
        [XmlAttributeAttribute()]
        public TRUEFALSE Catalog {
            get {
                return this.catalogField;
            }
            set {
                this.catalogField = value;
            }
        }

        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool CatalogSpecified {
            get {
                return this.catalogFieldSpecified;
            }
            set {
                this.catalogFieldSpecified = value;
            }
        }

        /// <remarks/>
        [XmlAttributeAttribute()]
        public TRUEFALSE Default {
            get {
                return this.defaultField;
            }
            set {
                this.defaultField = value;
            }
        }

        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool DefaultSpecified {
            get {
                return this.defaultFieldSpecified;
            }
            set {
                this.defaultFieldSpecified = value;
            }
        }

        /// <remarks/>
        [XmlAttributeAttribute()]
        [LocalizablePropertyAttribute()]
        public string DisplayName {
            get {
                return this.displayNameField;
            }
            set {
                this.displayNameField = value;
            }
        }

        /// <remarks/>
        [XmlAttributeAttribute()]
        [LocalizablePropertyAttribute()]
        public string Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }

        /// <remarks/>
        [XmlAttributeAttribute()]
        public int DocumentTemplate {
            get {
                return this.documentTemplateField;
            }
            set {
                this.documentTemplateField = value;
            }
        }

        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool DocumentTemplateSpecified {
            get {
                return this.documentTemplateFieldSpecified;
            }
            set {
                this.documentTemplateFieldSpecified = value;
            }
        }

        /// <remarks/>
        [XmlAttributeAttribute()]
        public TRUEFALSE DontSaveInTemplate {
            get {
                return this.dontSaveInTemplateField;
            }
            set {
                this.dontSaveInTemplateField = value;
            }
        }

        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool DontSaveInTemplateSpecified {
            get {
                return this.dontSaveInTemplateFieldSpecified;
            }
            set {
                this.dontSaveInTemplateFieldSpecified = value;
            }
        }

        /// <remarks/>
        [XmlAttributeAttribute()]
        public TRUEFALSE AllowDeletion {
            get {
                return this.allowDeletionField;
            }
            set {
                this.allowDeletionField = value;
            }
        }

        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool AllowDeletionSpecified {
            get {
                return this.allowDeletionFieldSpecified;
            }
            set {
                this.allowDeletionFieldSpecified = value;
            }
        }

        /// <remarks/>
        [XmlAttributeAttribute()]
        public TRUEFALSE DisableAttachments {
            get {
                return this.disableAttachmentsField;
            }
            set {
                this.disableAttachmentsField = value;
            }
        }

        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool DisableAttachmentsSpecified {
            get {
                return this.disableAttachmentsFieldSpecified;
            }
            set {
                this.disableAttachmentsFieldSpecified = value;
            }
        }

        /// <remarks/>
        [XmlAttributeAttribute()]
        public TrueFalseMixed EnableModeration {
            get {
                return this.enableModerationField;
            }
            set {
                this.enableModerationField = value;
            }
        }

        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool EnableModerationSpecified {
            get {
                return this.enableModerationFieldSpecified;
            }
            set {
                this.enableModerationFieldSpecified = value;
            }
        }

        /// <remarks/>
        [XmlAttributeAttribute()]
        public TRUEFALSE Hidden {
            get {
                return this.hiddenField;
            }
            set {
                this.hiddenField = value;
            }
        }

        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool HiddenSpecified {
            get {
                return this.hiddenFieldSpecified;
            }
            set {
                this.hiddenFieldSpecified = value;
            }
        }

        /// <remarks/>
        [XmlAttributeAttribute()]
        public TRUEFALSE HiddenList {
            get {
                return this.hiddenListField;
            }
            set {
                this.hiddenListField = value;
            }
        }

        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool HiddenListSpecified {
            get {
                return this.hiddenListFieldSpecified;
            }
            set {
                this.hiddenListFieldSpecified = value;
            }
        }

        /// <remarks/>
        [XmlAttributeAttribute()]
        public string Image {
            get {
                return this.imageField;
            }
            set {
                this.imageField = value;
            }
        }

        /// <remarks/>
        [XmlAttributeAttribute()]
        public TRUEFALSE MustSaveRootFiles {
            get {
                return this.mustSaveRootFilesField;
            }
            set {
                this.mustSaveRootFilesField = value;
            }
        }

        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool MustSaveRootFilesSpecified {
            get {
                return this.mustSaveRootFilesFieldSpecified;
            }
            set {
                this.mustSaveRootFilesFieldSpecified = value;
            }
        }

        /// <remarks/>
        [XmlAttributeAttribute()]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }

        /// <remarks/>
        [XmlAttributeAttribute()]
        public TRUEFALSE OnQuickLaunch {
            get {
                return this.onQuickLaunchField;
            }
            set {
                this.onQuickLaunchField = value;
            }
        }

        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool OnQuickLaunchSpecified {
            get {
                return this.onQuickLaunchFieldSpecified;
            }
            set {
                this.onQuickLaunchFieldSpecified = value;
            }
        }

        /// <remarks/>
        [XmlAttributeAttribute()]
        public TRUEFALSE CacheSchema {
            get {
                return this.cacheSchemaField;
            }
            set {
                this.cacheSchemaField = value;
            }
        }

        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool CacheSchemaSpecified {
            get {
                return this.cacheSchemaFieldSpecified;
            }
            set {
                this.cacheSchemaFieldSpecified = value;
            }
        }

        /// <remarks/>
        [XmlAttributeAttribute()]
        public TRUEFALSE NoCrawl {
            get {
                return this.noCrawlField;
            }
            set {
                this.noCrawlField = value;
            }
        }

        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool NoCrawlSpecified {
            get {
                return this.noCrawlFieldSpecified;
            }
            set {
                this.noCrawlFieldSpecified = value;
            }
        }

        /// <remarks/>
        [XmlAttributeAttribute()]
        public TRUEFALSE Followable {
            get {
                return this.followableField;
            }
            set {
                this.followableField = value;
            }
        }

        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool FollowableSpecified {
            get {
                return this.followableFieldSpecified;
            }
            set {
                this.followableFieldSpecified = value;
            }
        }

        /// <remarks/>
        [XmlAttributeAttribute()]
        public TRUEFALSE RestrictUserUpdates {
            get {
                return this.restrictUserUpdatesField;
            }
            set {
                this.restrictUserUpdatesField = value;
            }
        }

        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool RestrictUserUpdatesSpecified {
            get {
                return this.restrictUserUpdatesFieldSpecified;
            }
            set {
                this.restrictUserUpdatesFieldSpecified = value;
            }
        }

        /// <remarks/>
        [XmlAttributeAttribute()]
        public TRUEFALSE AllowEveryoneViewItems {
            get {
                return this.allowEveryoneViewItemsField;
            }
            set {
                this.allowEveryoneViewItemsField = value;
            }
        }

        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool AllowEveryoneViewItemsSpecified {
            get {
                return this.allowEveryoneViewItemsFieldSpecified;
            }
            set {
                this.allowEveryoneViewItemsFieldSpecified = value;
            }
        }

        /// <remarks/>
        [XmlAttributeAttribute()]
        public TRUEFALSE AlwaysIncludeContent {
            get {
                return this.alwaysIncludeContentField;
            }
            set {
                this.alwaysIncludeContentField = value;
            }
        }

        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool AlwaysIncludeContentSpecified {
            get {
                return this.alwaysIncludeContentFieldSpecified;
            }
            set {
                this.alwaysIncludeContentFieldSpecified = value;
            }
        }

        /// <remarks/>
        [XmlAttributeAttribute()]
        public string Path {
            get {
                return this.pathField;
            }
            set {
                this.pathField = value;
            }
        }

        /// <remarks/>
        [XmlAttributeAttribute()]
        public string SyncType {
            get {
                return this.syncTypeField;
            }
            set {
                this.syncTypeField = value;
            }
        }

        /// <remarks/>
        [XmlAttributeAttribute()]
        public string SetupPath {
            get {
                return this.setupPathField;
            }
            set {
                this.setupPathField = value;
            }
        }

        /// <remarks/>
        [XmlAttributeAttribute()]
        public BaseType BaseType {
            get {
                return this.baseTypeField;
            }
            set {
                this.baseTypeField = value;
            }
        }

        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool BaseTypeSpecified {
            get {
                return this.baseTypeFieldSpecified;
            }
            set {
                this.baseTypeFieldSpecified = value;
            }
        }

        /// <remarks/>
        [XmlAttributeAttribute()]
        public string EditPage {
            get {
                return this.editPageField;
            }
            set {
                this.editPageField = value;
            }
        }

        /// <remarks/>
        [XmlAttributeAttribute()]
        public string FeatureId {
            get {
                return this.featureIdField;
            }
            set {
                this.featureIdField = value;
            }
        }

        /// <remarks/>
        [XmlAttributeAttribute()]
        public TRUEFALSE FolderCreation {
            get {
                return this.folderCreationField;
            }
            set {
                this.folderCreationField = value;
            }
        }

        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool FolderCreationSpecified {
            get {
                return this.folderCreationFieldSpecified;
            }
            set {
                this.folderCreationFieldSpecified = value;
            }
        }

        /// <remarks/>
        [XmlAttributeAttribute()]
        public TRUEFALSE MultipleTypes {
            get {
                return this.multipleTypesField;
            }
            set {
                this.multipleTypesField = value;
            }
        }

        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool MultipleTypesSpecified {
            get {
                return this.multipleTypesFieldSpecified;
            }
            set {
                this.multipleTypesFieldSpecified = value;
            }
        }

        /// <remarks/>
        [XmlAttributeAttribute()]
        public TRUEFALSE DisallowContentTypes {
            get {
                return this.disallowContentTypesField;
            }
            set {
                this.disallowContentTypesField = value;
            }
        }

        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool DisallowContentTypesSpecified {
            get {
                return this.disallowContentTypesFieldSpecified;
            }
            set {
                this.disallowContentTypesFieldSpecified = value;
            }
        }

        /// <remarks/>
        [XmlAttributeAttribute()]
        public string NewPage {
            get {
                return this.newPageField;
            }
            set {
                this.newPageField = value;
            }
        }

        /// <remarks/>
        [XmlAttributeAttribute()]
        public long Sequence {
            get {
                return this.sequenceField;
            }
            set {
                this.sequenceField = value;
            }
        }

        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool SequenceSpecified {
            get {
                return this.sequenceFieldSpecified;
            }
            set {
                this.sequenceFieldSpecified = value;
            }
        }

        /// <remarks/>
        [XmlAttributeAttribute()]
        public TRUEFALSE VersioningEnabled {
            get {
                return this.versioningEnabledField;
            }
            set {
                this.versioningEnabledField = value;
            }
        }

        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool VersioningEnabledSpecified {
            get {
                return this.versioningEnabledFieldSpecified;
            }
            set {
                this.versioningEnabledFieldSpecified = value;
            }
        }

        /// <remarks/>
        [XmlAttributeAttribute()]
        public ListTemplateCategoryType Category {
            get {
                return this.categoryField;
            }
            set {
                this.categoryField = value;
            }
        }

        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool CategorySpecified {
            get {
                return this.categoryFieldSpecified;
            }
            set {
                this.categoryFieldSpecified = value;
            }
        }

        /// <remarks/>
        [XmlAttributeAttribute()]
        public TRUEFALSE UseRootFolderForNavigation {
            get {
                return this.useRootFolderForNavigationField;
            }
            set {
                this.useRootFolderForNavigationField = value;
            }
        }

        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool UseRootFolderForNavigationSpecified {
            get {
                return this.useRootFolderForNavigationFieldSpecified;
            }
            set {
                this.useRootFolderForNavigationFieldSpecified = value;
            }
        }

        /// <remarks/>
        [XmlAttributeAttribute()]
        public TRUEFALSE DocumentAsEnclosure {
            get {
                return this.documentAsEnclosureField;
            }
            set {
                this.documentAsEnclosureField = value;
            }
        }

        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool DocumentAsEnclosureSpecified {
            get {
                return this.documentAsEnclosureFieldSpecified;
            }
            set {
                this.documentAsEnclosureFieldSpecified = value;
            }
        }

        /// <remarks/>
        [XmlAttributeAttribute()]
        public TRUEFALSE EnablePeopleSelector {
            get {
                return this.enablePeopleSelectorField;
            }
            set {
                this.enablePeopleSelectorField = value;
            }
        }

        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool EnablePeopleSelectorSpecified {
            get {
                return this.enablePeopleSelectorFieldSpecified;
            }
            set {
                this.enablePeopleSelectorFieldSpecified = value;
            }
        }

        /// <remarks/>
        [XmlAttributeAttribute()]
        public TRUEFALSE EnableResourceSelector {
            get {
                return this.enableResourceSelectorField;
            }
            set {
                this.enableResourceSelectorField = value;
            }
        }

        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool EnableResourceSelectorSpecified {
            get {
                return this.enableResourceSelectorFieldSpecified;
            }
            set {
                this.enableResourceSelectorFieldSpecified = value;
            }
        }

        /// <remarks/>
        [XmlTextAttribute()]
        public string[] Text {
            get {
                return this.textField;
            }
            set {
                this.textField = value;
            }
        }

        [XmlIgnore()]
        public string ElementFile { get; set; }

        [XmlIgnore()]
        public string ElementFileName { get; set; }

        public ListDefinition ListDefinition { get; set; }

        protected override void OnBuildUp(IServiceProvider serviceProvider)
        {
            base.OnBuildUp(serviceProvider);

            if (Parent is ElementManifestReference)
            {
                this.ElementFileName = (Parent as ElementManifestReference).ElementFileName;
                this.ElementFile = (Parent as ElementManifestReference).ElementFile;
                this.XPathTemplate = "/Elements/ListTemplate[@Name='{0}']";

                var templateDefinitionFile = this.GetTemplateDefinitionFile((Parent as ElementManifestReference).Parent);

                if (!string.IsNullOrEmpty(templateDefinitionFile))
                {
                    var fileSystemService = serviceProvider.GetService<OBNOZO.Sdk.Engine.IFileSystemServices>();
                    var deserializer = serviceProvider.GetService<OBNOZO.Sdk.Engine.IDeserializer>();
                    deserializer.Parent = this;

                    var fileOption = fileSystemService.IfFileExistsDo<ListDefinition>(this, this.ParentApplication, templateDefinitionFile, deserializer.FixNamespaceAndDeserialize<ListDefinition>);

                    if (fileOption.IsSome)
                    {
                        this.ListDefinition = fileOption.Value;
                        this.ListDefinition.ElementFile = templateDefinitionFile;
                        this.ListDefinition.ElementFileName = this.GetTemplateDefinitionFile() + ".xml";
                        this.ListDefinition.BuildUp(this, serviceProvider);
                    }
                }
            }
            else if (Parent is SiteDefinition)
            {
                this.ElementFileName = (Parent as SiteDefinition).ManifestFile;
                this.ElementFile = (Parent as SiteDefinition).ManifestLocation;
                this.XPathTemplate = "/Project/ListTemplates/ListTemplate[@Name='{0}']";
            }
        }

        private string GetTemplateDefinitionFile()
        {
            var templateDef = this.Name;
            if (!string.IsNullOrEmpty(this.Path))
            {
                templateDef = this.Path;
            }

            return templateDef;
        }

        private string GetTemplateDefinitionFile(FeatureDefinition featureDefinition)
        {
            var templateDefinitionFile = this.GetTemplateDefinitionFile() + ".xml";
            var templateDefinitionFilePath = System.IO.Path.Combine(featureDefinition.ManifestLocation, templateDefinitionFile);

            if (OBNOZO.Sdk.Helpers.LongFilenameHelper.FileExists(templateDefinitionFilePath))
            {
                return templateDefinitionFilePath;
            }

            return null;
        }

        public ElementSummary GetSummary(string affectedProperty, bool withLineInfo = true)
        {
            if (Parent is SiteDefinition)
            {
                var summary = Parent.GetSummary(affectedProperty, withLineInfo);
                var info = withLineInfo ? OBNOZO.Sdk.Engine.Location.Find(summary.TempFileName, string.Format(this.XPathTemplate, this.Name), affectedProperty) : new OBNOZO.Sdk.Engine.NulloXmlElementInfo();
                summary.LineNumber = info.LineNumber;
                summary.LinePosition = info.LinePosition;

                return summary;
            }
            else if (Parent is ElementManifestReference)
            {
                var elementManifestReference = Parent as ElementManifestReference;

                var data = new ElementSummaryData(this.ParentPackage)
                {
                    Name = Name,
                    WspRelativeFileName = elementManifestReference.ElementFileName,
                    WspRelativeSourceCodeFilename = elementManifestReference.ElementFile.Substring(this.ParentApplication.AnalysisLocation.Length + 1),
                    HiveRelativeFileName = elementManifestReference.HiveRelativeFileName,
                    LineInfo = withLineInfo ? OBNOZO.Sdk.Engine.Location.Find(elementManifestReference.ElementFile, string.Format(this.XPathTemplate, this.Name), affectedProperty) : new OBNOZO.Sdk.Engine.NulloXmlElementInfo(),
                    TempFileName = elementManifestReference.ElementFile
                };

                return new ElementSummary(data);
            }

            return Parent.GetSummary(affectedProperty, withLineInfo);
        }

        /// <summary>
        /// Determines whether the specified id is same id.
        /// </summary>
        /// <param name="id">The id.</param>
        /// <returns><c>true</c> if the specified id is same id; otherwise, <c>false</c>.</returns>
        public bool IsSameId(string id)
        {
            if ((Parent is ElementManifestReference) && (id.Contains("|")))
            {
                var parts = id.Split('|');
                if ((Type.ToString().Equals(parts[0], StringComparison.CurrentCultureIgnoreCase)) && 
                    ((Parent as ElementManifestReference).Parent.Id.ToLower() == parts[1].ToLower()))
                {
                    return true;
                }
            }

            if (id == this.Type.ToString())
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Gets the localized display name.
        /// </summary>
        /// <value>The localized display name.</value>
        [XmlIgnore()]
        public string LocalizedDisplayName
        {
            get
            {
                return GetResourceString(this.DisplayName, this.DisplayName, true);
            }
        }

        /// <summary>
        /// Gets the localized description.
        /// </summary>
        /// <value>The localized description.</value>
        [XmlIgnore()]
        public string LocalizedDescription
        {
            get
            {
                return GetResourceString(this.Description, this.Description, true);
            }
        }

        public string UniqueIdentifier
        {
            get { return DependencyHelper.MakeSafeUniqueIdentifier(this, this.Name, this.Type.ToString()); }
        }

        public string ReadableElementName
        {
            get
            {
                if (string.IsNullOrEmpty(this.LocalizedDisplayName))
                {
                    return this.Name;
                }

                return this.LocalizedDisplayName;
            }
        }

        /// <summary>
        /// Gets the display properties.
        /// </summary>
        /// <value>The display properties.</value>
        [XmlIgnore()]
        public Dictionary<string, string> DisplayProperties
        {
            get
            {
                return new Dictionary<string, string>()
                {
                    {"Name", this.Name},
                    {"Display Name", this.LocalizedDisplayName},
                    {"Description", this.LocalizedDescription}
                };
            }
        }
    }
}
