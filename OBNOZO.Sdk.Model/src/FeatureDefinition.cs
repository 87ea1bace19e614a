namespace OBNOZO.Sdk.Model
{
    using OBNOZO.Sdk;
    using OBNOZO.Sdk.Attributes;
    using OBNOZO.Sdk.Dependencies;
    using OBNOZO.Sdk.Engine;
    using OBNOZO.Sdk.Helpers;
    using OBNOZO.Sdk.Model.Extensions;
    using OBNOZO.Sdk.Utilities;
    using System;
    using System.CodeDom.Compiler;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.IO;
    using System.Linq;
    using System.Xml;
    using System.Xml.Serialization;

    /// <remarks/>
    [SchemaUrl("http://msdn.microsoft.com/en-us/library/ms436075.aspx")]
    [GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XPathAttribute("/Feature", Namespace = "http://schemas.microsoft.com/sharepoint/")]
    [XmlTypeAttribute(Namespace = "http://schemas.microsoft.com/sharepoint/")]
    [DependencyInformation(CanContainElements = true)]
    [CategoryAttribute("Features")]
    [DescriptionAttribute("Feature")]
    [XmlRootAttribute("Feature", Namespace = "http://schemas.microsoft.com/sharepoint/", IsNullable = false)]
    public class FeatureDefinition : ChildItem<FeatureManifestReference>, IElementSummaryProvider, IFileDefinition, IDependencyInformationProvider, IResourceDictionaryProvider
    {
        private const string LocationTemplate = "SharePointRoot\\TEMPLATE\\FEATURES\\{0}";
        private const string XPathLocator = "/ns:Feature";

        private ElementManifestReferences elementManifestsField;

        private FeaturePropertyDefinition[] propertiesField;

        private FeatureActivationDependencyDefinition[] activationDependenciesField;

        private UpgradeActionsDefinition upgradeActionsField;

        private AppDisplayDataDefinition appDisplayDataField;

        private string idField;

        private string titleField;

        private string descriptionField;

        private string versionField;

        private FeatureScope scopeField;

        private string receiverAssemblyField;

        private string receiverClassField;

        private string creatorField;

        private string defaultResourceFileField;

        private TRUEFALSE hiddenField;

        private bool hiddenFieldSpecified;

        private string solutionIdField;

        private TRUEFALSE activateOnDefaultField;

        private bool activateOnDefaultFieldSpecified;

        private TRUEFALSE autoActivateInCentralAdminField;

        private bool autoActivateInCentralAdminFieldSpecified;

        private TRUEFALSE alwaysForceInstallField;

        private bool alwaysForceInstallFieldSpecified;

        private TRUEFALSE requireResourcesField;

        private bool requireResourcesFieldSpecified;

        private string imageUrlField;

        private string imageUrlAltTextField;

        private string uIVersionField;

        /// <summary>Initializes a new instance of the <see cref="FeatureDefinition"/> class.</summary>
        public FeatureDefinition()
        {
            this.FeatureName = string.Empty;
            this.ManifestFile = string.Empty;
            this.ManifestLocation = string.Empty;
            this.FeatureResourceFiles = new List<InternalResourceFile>();
        }

        /// <summary>Gets the display properties.</summary>
        /// <value>The display properties.</value>
        [XmlIgnore]
        [DoNotIterate]
        public Dictionary<string, string> DisplayProperties
        {
            get
            {
                return new Dictionary<string, string>
                {
                    { "Title", LocalizedTitle },
                    { "Description", LocalizedDescription },
                    { "Scope", Scope.ToString() },
                    { "ID", Id },
                    { "Hidden", HiddenSpecified ? Hidden.ToBoolean().ToString() : "FALSE" }
                };
            }
        }

        /// <summary>Gets the name of the feature.</summary>
        /// <value>The name of the feature.</value>
        [XmlIgnore]
        public string FeatureName { get; private set; }

        /// <summary>Gets the manifest file.</summary>
        /// <value>The manifest file.</value>
        [XmlIgnore]
        public string ManifestFile { get; private set; }

        /// <summary>Gets the manifest location.</summary>
        /// <value>The manifest location.</value>
        [XmlIgnore]
        public string ManifestLocation { get; private set; }

        /// <summary>Gets the location of the feature manifest in the solution package, as the solution manifest names it.</summary>
        [XmlIgnore]
        public string Location
        {
            get { return this.Parent.Location; }
        }

        /// <summary>Gets the summary.</summary>
        /// <param name="affectedProperty">The affected property.</param>
        /// <param name="withLineInfo">if set to <c>true</c> [with line info].</param>
        /// <returns>A value representing the summary providing the location and a cleansed location.</returns>
        public ElementSummary GetSummary(string affectedProperty, bool withLineInfo = true)
        {
            var summaryData = new ElementSummaryData(this.ParentPackage)
            {
                Name = this.GetFeatureName(this.FeatureName),
                WspRelativeFileName = this.Parent.Location,
                WspRelativeSourceCodeFilename = this.ManifestFile.Substring(this.ParentApplication.AnalysisLocation.Length + 1),
                HiveRelativeFileName = string.Format(LocationTemplate, this.Parent.Location),
                LineInfo = withLineInfo ? Engine.Location.Find(this.ManifestFile, XPathLocator, affectedProperty) : new NulloXmlElementInfo(),
                TempFileName = this.ManifestFile
            };

            return new ElementSummary(summaryData);
        }

        /// <summary>Returns the first part of the source manifest feature name if it is in the form FeatureName\feature.xml.
        ///         Otherwise returns the original input string
        /// </summary>
        /// <param name="featureNameWithFeatureXml">The feature name with feature XML.</param>
        /// <returns>A System.String</returns>
        private string GetFeatureName(string featureNameWithFeatureXml)
        {
            if (featureNameWithFeatureXml.Contains("\\"))
            {
                return featureNameWithFeatureXml.Substring(0, featureNameWithFeatureXml.IndexOf("\\"));
            }

            return featureNameWithFeatureXml;
        }

        /// <summary>Gets the unique identifier.</summary>
        /// <value>The unique identifier.</value>
        public string UniqueIdentifier
        {
            get
            {
                return DependencyHelper.MakeSafeUniqueIdentifier(this, this.ParentPackage.PackageName, this.FeatureName, this.Id);
            }
        }

        /// <summary>Gets the name of the readable element.</summary>
        /// <value>The name of the readable element.</value>
        public string ReadableElementName
        {
            get
            {
                return this.FeatureName;
            }
        }

        /// <summary>Based on the given serviceProvider, we build the instance.</summary>
        /// <param name="serviceProvider">The service provider.</param>
        protected override void OnBuildUp(IServiceProvider serviceProvider)
        {
            this.ManifestFile = this.Parent.ManifestFile;
            this.ManifestLocation = this.Parent.ManifestLocation;
            this.FeatureName = this.Parent.FeatureName;

            if (this.ActivationDependencies != null)
            {
                this.ActivationDependencies.Each(ad => ad.BuildUp(this, serviceProvider));
            }

            if (this.ElementManifests != null && this.ElementManifests.Items != null)
            {

                // .Net2 XmlSerializer has issues with inferring the ItemsChoiceType, so need to explicitly initialise it
                for (int elementManifestItem = 0; elementManifestItem < this.ElementManifests.Items.Length; elementManifestItem++)
                {
                    this.ElementManifests.Items[elementManifestItem].ItemsChoiceType = this.ElementManifests.ItemsElementName[elementManifestItem];
                    this.ElementManifests.Items[elementManifestItem].BuildUp(this, serviceProvider);
                }

                // convert elements of type ElementFile to ElementFile to get the extended properties
                for (int i = 0; i < this.ElementManifests.Items.Length; i++)
                {
                    if (this.ElementManifests.Items[i].IsElementFile)
                    {
                        var newItem = new ElementFile();
                        CopyAttributes(this.ElementManifests.Items[i], newItem);
                        newItem.BuildUp(this, serviceProvider);
                        this.ElementManifests.Items[i] = newItem;
                    }
                }
            }

            this.FeatureResourceFiles.Clear();
            var featureResourcesFolder = Path.Combine(this.ManifestLocation, "Resources");
            if (LongFilenameHelper.DirectoryExists(featureResourcesFolder))
            {
                var resourcesFiles = LongFilenameHelper.FindFiles(featureResourcesFolder, "*.resx");
                foreach (var resourceFile in resourcesFiles)
                {
                    var name = LongFilenameHelper.GetLastPathEntry(resourceFile);
                    IElementSummaryProvider reportOnThis = this.ElementFiles.Where(elementFile => elementFile.Location.Equals("Resources\\" + Path.GetFileName(resourceFile), StringComparison.InvariantCultureIgnoreCase)).FirstOrDefault();

                    // if reporting on the element file failed to resolve anything then fall back on the feature XML
                    if (reportOnThis == null)
                    {
                        reportOnThis = this;
                    }

                    try
                    {
                        this.FeatureResourceFiles.Add(new InternalResourceFile(resourceFile, this.ParentPackage.PackageName, this.FeatureName));
                    }
                    catch (System.Xml.XmlException xmlEx)
                    {
                        int lineNumber = 0;
                        int linePosition = 0;
                        var location = resourceFile;

                        if (LongFilenameHelper.GetFileLength(location) == 0)
                        {
                            var summary = reportOnThis.GetSummary();
                            lineNumber = summary.LineNumber;
                            linePosition = summary.LinePosition;
                            location = summary.SourceCodeLocation;
                        }
                        else
                        {
                            lineNumber = xmlEx.LineNumber;
                            linePosition = xmlEx.LinePosition;
                        }

                        this.ParentApplication.AddSchemaError(
                            reportOnThis,
                            "Could not load resource file " + name + " in Feature " + this.FeatureName + ": " + xmlEx.Message,
                            lineNumber,
                            linePosition,
                            location);
                    }
                    catch (Exception ex)
                    {
                        this.ParentApplication.AddSchemaError(
                            reportOnThis,
                            "Could not load resource file " + name + " in Feature " + this.FeatureName + ": " + ex.Message,
                            0,
                            0,
                            resourceFile);
                    }
                }
            }
        }

        /// <summary>Gets the element files.</summary>
        /// <value>The element files.</value>
        [XmlIgnore]
        [DoNotIterate]
        public IEnumerable<ElementManifestReference> ElementFiles
        {
            get
            {
                if (this.ElementManifests != null)
                {
                    return this.ElementManifests.Items.Enum().Where(file => file.IsElementFile).ToList();
                }

                return new List<ElementManifestReference>();
            }
        }

        /// <summary>
        /// Determines whether the specified id is same id.
        /// </summary>
        /// <param name="id">The id.</param>
        /// <returns>
        /// A System.Boolean determining if parameter is same id
        /// </returns>
        public bool IsSameId(string id)
        {
            // remove the brackets if any
            id = id.Replace("{", string.Empty).Replace("}", string.Empty);
            if (id.Equals(this.Id, StringComparison.InvariantCultureIgnoreCase))
            {
                return true;
            }
            return false;
        }

        /// <summary>Gets or sets the feature resource files.</summary>
        /// <value>The feature resource files.</value>
        [XmlIgnore]
        public List<InternalResourceFile> FeatureResourceFiles { get; set; }

        /// <summary>Gets the title of the localized.</summary>
        /// <value>The title of the localized.</value>
        [XmlIgnore]
        public string LocalizedTitle
        {
            get
            {
                return this.GetResourceString(this.Title, this.Title);
            }
        }

        /// <summary>Gets the internal localization resources.</summary>
        /// <value>The internal localization resources.</value>
        [XmlIgnore]
        [DoNotIterate]
        public List<InternalResourceFile> InternalResourceFiles
        {
            get
            {
                return FeatureResourceFiles;
            }
        }

        /// <summary>Gets the description of the localized.</summary>
        /// <value>The description of the localized.</value>
        [XmlIgnore]
        public string LocalizedDescription
        {
            get
            {
                return this.GetResourceString(this.Description, this.Description);
            }
        }

        /// <summary>Copies the attributes.</summary>
        /// <param name="sourceElement">The source element.</param>
        /// <param name="newItem">The new item.</param>
        private void CopyAttributes(object sourceElement, object newItem)
        {
            foreach (var prop in sourceElement.GetType().GetProperties())
            {
                object value = prop.GetValue(sourceElement, null);
                var targetProp = newItem.GetType().GetProperty(prop.Name);
                if (targetProp.CanWrite)
                {
                    targetProp.SetValue(newItem, value, null);
                }
            }
        }

        /// <remarks/>
        public ElementManifestReferences ElementManifests
        {
            get
            {
                return this.elementManifestsField;
            }
            set
            {
                this.elementManifestsField = value;
            }
        }

        /// <remarks/>
        [XmlArrayItemAttribute("Property", IsNullable = false)]
        public FeaturePropertyDefinition[] Properties
        {
            get
            {
                return this.propertiesField;
            }
            set
            {
                this.propertiesField = value;
            }
        }

        /// <remarks/>
        [XmlArrayItemAttribute("ActivationDependency", IsNullable = false)]
        public FeatureActivationDependencyDefinition[] ActivationDependencies
        {
            get
            {
                return this.activationDependenciesField;
            }
            set
            {
                this.activationDependenciesField = value;
            }
        }

        /// <remarks/>
        public UpgradeActionsDefinition UpgradeActions
        {
            get
            {
                return this.upgradeActionsField;
            }
            set
            {
                this.upgradeActionsField = value;
            }
        }

        /// <remarks/>
        public AppDisplayDataDefinition AppDisplayData
        {
            get
            {
                return this.appDisplayDataField;
            }
            set
            {
                this.appDisplayDataField = value;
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
        [LocalizableProperty]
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

        /// <remarks/>
        [XmlAttributeAttribute()]
        [LocalizableProperty]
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

        /// <remarks/>
        [XmlAttributeAttribute()]
        public string Version
        {
            get
            {
                return this.versionField;
            }
            set
            {
                this.versionField = value;
            }
        }

        /// <remarks/>
        [XmlAttributeAttribute()]
        public FeatureScope Scope
        {
            get
            {
                return this.scopeField;
            }
            set
            {
                this.scopeField = value;
            }
        }

        /// <remarks/>
        [XmlAttributeAttribute()]
        public string ReceiverAssembly
        {
            get
            {
                return this.receiverAssemblyField;
            }
            set
            {
                this.receiverAssemblyField = value;
            }
        }

        /// <remarks/>
        [XmlAttributeAttribute()]
        public string ReceiverClass
        {
            get
            {
                return this.receiverClassField;
            }
            set
            {
                this.receiverClassField = value;
            }
        }

        /// <remarks/>
        [XmlAttributeAttribute()]
        public string Creator
        {
            get
            {
                return this.creatorField;
            }
            set
            {
                this.creatorField = value;
            }
        }

        [XmlAttributeAttribute()]
        public string DefaultResourceFile
        {
            get
            {
                return this.defaultResourceFileField;
            }
            set
            {
                this.defaultResourceFileField = value;
            }
        }

        /// <remarks/>
        [XmlAttributeAttribute()]
        public TRUEFALSE Hidden
        {
            get
            {
                return this.hiddenField;
            }
            set
            {
                this.hiddenField = value;
            }
        }

        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool HiddenSpecified
        {
            get
            {
                return this.hiddenFieldSpecified;
            }
            set
            {
                this.hiddenFieldSpecified = value;
            }
        }

        /// <remarks/>
        [XmlAttributeAttribute()]
        public string SolutionId
        {
            get
            {
                return this.solutionIdField;
            }
            set
            {
                this.solutionIdField = value;
            }
        }

        /// <remarks/>
        [XmlAttributeAttribute()]
        public TRUEFALSE ActivateOnDefault
        {
            get
            {
                return this.activateOnDefaultField;
            }
            set
            {
                this.activateOnDefaultField = value;
            }
        }

        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool ActivateOnDefaultSpecified
        {
            get
            {
                return this.activateOnDefaultFieldSpecified;
            }
            set
            {
                this.activateOnDefaultFieldSpecified = value;
            }
        }

        /// <remarks/>
        [XmlAttributeAttribute()]
        public TRUEFALSE AutoActivateInCentralAdmin
        {
            get
            {
                return this.autoActivateInCentralAdminField;
            }
            set
            {
                this.autoActivateInCentralAdminField = value;
            }
        }

        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool AutoActivateInCentralAdminSpecified
        {
            get
            {
                return this.autoActivateInCentralAdminFieldSpecified;
            }
            set
            {
                this.autoActivateInCentralAdminFieldSpecified = value;
            }
        }

        /// <remarks/>
        [XmlAttributeAttribute()]
        public TRUEFALSE AlwaysForceInstall
        {
            get
            {
                return this.alwaysForceInstallField;
            }
            set
            {
                this.alwaysForceInstallField = value;
            }
        }

        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool AlwaysForceInstallSpecified
        {
            get
            {
                return this.alwaysForceInstallFieldSpecified;
            }
            set
            {
                this.alwaysForceInstallFieldSpecified = value;
            }
        }

        /// <remarks/>
        [XmlAttributeAttribute()]
        public TRUEFALSE RequireResources
        {
            get
            {
                return this.requireResourcesField;
            }
            set
            {
                this.requireResourcesField = value;
            }
        }

        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool RequireResourcesSpecified
        {
            get
            {
                return this.requireResourcesFieldSpecified;
            }
            set
            {
                this.requireResourcesFieldSpecified = value;
            }
        }

        /// <remarks/>
        [XmlAttributeAttribute()]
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

        /// <remarks/>
        [XmlAttributeAttribute()]
        public string ImageUrlAltText
        {
            get
            {
                return this.imageUrlAltTextField;
            }
            set
            {
                this.imageUrlAltTextField = value;
            }
        }

        /// <remarks/>
        [XmlAttributeAttribute()]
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
    }

    /// <remarks/>
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [SchemaUrl("http://msdn.microsoft.com/en-us/library/ms478199.aspx", Title = "FeatureManifest Element (Solution)")]
    [XPathAttribute("/Solution/FeatureManifests/FeatureManifest", Namespace = "http://schemas.microsoft.com/sharepoint/")]
    [XmlTypeAttribute(Namespace = "http://schemas.microsoft.com/sharepoint/")]
    [GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [DependencyInformation(CanContainElements = true, OmitElementInTree = true)]
    [CategoryAttribute("Features")]
    [DescriptionAttribute("Feature")]
    public class FeatureManifestReference : ChildItem<SolutionDefinition>, IManifestFileReference, IElementSummaryProvider, IDependencyInformationProvider
    {
        /// <summary>Template for the hive relative location of a feature.</summary>
        private const string LocationTemplate = "SharePointRoot\\TEMPLATE\\FEATURES\\{0}";

        private string locationField;

        /// <summary>Initializes a new instance of the <see cref="FeatureManifestReference"/> class.</summary>
        public FeatureManifestReference()
        {
            this.ManifestFile = string.Empty;
            this.ManifestLocation = string.Empty;
            this.FeatureName = string.Empty;
        }

        /// <summary>Gets the display properties.</summary>
        /// <value>The display properties.</value>
        [XmlIgnore]
        public Dictionary<string, string> DisplayProperties
        {
            get
            {
                return new Dictionary<string, string>();
            }
        }

        /// <summary>Gets or sets the feature definition.</summary>
        /// <value>The feature definition.</value>
        public FeatureDefinition FeatureDefinition { get; set; }

        /// <summary>Gets the name of the feature.</summary>
        /// <value>The name of the feature.</value>
        [XmlIgnore]
        public string FeatureName { get; private set; }

        /// <summary>Gets the manifest file.</summary>
        /// <value>The manifest file.</value>
        [XmlIgnore]
        public string ManifestFile { get; private set; }

        /// <summary>Gets the manifest location.</summary>
        /// <value>The manifest location.</value>
        [XmlIgnore]
        public string ManifestLocation { get; private set; }

        /// <summary>Based on the given serviceProvider, we build the instance.</summary>
        /// <param name="serviceProvider">The service provider.</param>
        protected override void OnBuildUp(IServiceProvider serviceProvider)
        {
            this.ManifestFile = Path.Combine(this.Parent.Location, this.Location);
            this.ManifestLocation = LongFilenameHelper.GetDirectoryName(this.ManifestFile);
            this.FeatureName = LongFilenameHelper.GetLastPathEntry(this.ManifestLocation);

            var service = serviceProvider.GetService<IFileSystemServices>();
            var deserializer = serviceProvider.GetService<IDeserializer>();

            var definition = service.IfFileExistsDo(this, this.ParentApplication, this.ManifestFile, deserializer.Deserialize<FeatureDefinition>);

            if (definition.IsSome)
            {
                this.FeatureDefinition = definition.Value;
                this.FeatureDefinition.BuildUp(this, serviceProvider);
            }
            else if (this.Parent != null)
            {
                int lineNumber = -1;
                int linePosition = -1;
                var location = string.Empty;

                if (this.Parent != null)
                {
                    const string XPathTemplate = "/ns:Solution/ns:FeatureManifests/ns:FeatureManifest[@Location='{0}']";
                    location = this.Parent.GetSummary().TempFileName;

                    try
                    {
                        var lineInfo = Engine.Location.Find(location, string.Format(XPathTemplate, this.Location));
                        lineNumber = lineInfo.LineNumber;
                        linePosition = lineInfo.LinePosition;
                    }
                    catch
                    {
                        // do nothing
                    }
                }

                this.ParentApplication.AddSchemaError(this, "Could not load feature manifest from path '" + this.FeatureName + "\\feature.xml'.", lineNumber, linePosition, location);
            }
        }

        /// <summary>Gets the summary.</summary>
        /// <param name="affectedProperty">The affected property.</param>
        /// <param name="withLineInfo">if set to <c>true</c> [with line info].</param>
        /// <returns>A value representing the summary providing the location and a cleansed location.</returns>
        public ElementSummary GetSummary(string affectedProperty, bool withLineInfo = true)
        {
            return new ElementSummary(new ElementSummaryData(this.ParentPackage)
            {
                Name = this.GetFeatureName(this.Location),
                WspRelativeFileName = this.Location,
                WspRelativeSourceCodeFilename = this.ManifestFile.Substring(this.ParentApplication.AnalysisLocation.Length + 1),
                HiveRelativeFileName = string.Format(LocationTemplate, this.Location),
                Target = affectedProperty,
                TempFileName = this.ManifestFile
            });
        }

        /// <summary>Returns the first part of the source manifest feature name if it is in the form FeatureName\feature.xml.
        ///         Otherwise returns the original input string
        /// </summary>
        /// <param name="featureNameWithFeatureXml">The feature name with feature XML.</param>
        /// <returns>A System.String</returns>
        private string GetFeatureName(string featureNameWithFeatureXml)
        {
            if (featureNameWithFeatureXml.Contains("\\"))
            {
                return featureNameWithFeatureXml.Substring(0, featureNameWithFeatureXml.IndexOf("\\"));
            }

            return featureNameWithFeatureXml;
        }

        /// <summary>
        /// Gets the file location.
        /// </summary>
        /// <returns>
        /// A System.String that represents the file location.
        /// </returns>
        public string GetFileLocation()
        {
            return this.Location;
        }

        /// <summary>
        /// Gets the file definition.
        /// </summary>
        /// <returns>
        /// A value representing the file definition being referenced from the manifest reference.
        /// </returns>
        public OBNOZO.Sdk.Model.IFileDefinition GetFileDefinition()
        {
            return this.FeatureDefinition;
        }

        /// <summary>
        /// Gets a unique identifier for the object.
        /// </summary>
        /// <value>The unique identifier.</value>
        public string UniqueIdentifier
        {
            get
            {
                return DependencyHelper.MakeSafeUniqueIdentifier(this, this.ManifestFile);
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
                return this.FeatureDefinition != null ? this.FeatureDefinition.ReadableElementName : this.FeatureName;
            }
        }

        /// <summary>
        /// Determines whether the specified id is same id.
        /// </summary>
        /// <param name="id">The id.</param>
        /// <returns>
        /// A System.Boolean determining if parameter is same id
        /// </returns>
        public bool IsSameId(string id)
        {
            return false;
        }

        /// <remarks/>
        [XmlAttributeAttribute()]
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
    }

    /// <remarks/>
    [SchemaUrl("http://msdn.microsoft.com/en-us/library/aa544552.aspx")]
    [SchemaUrl("http://msdn.microsoft.com/en-us/library/aa544552.aspx", Title = "FeatureSiteTemplateAssociation Element (FeatureSiteTemplateAssociation)")]
    [GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XPathAttribute("/Elements/FeatureSiteTemplateAssociation", Namespace = "http://schemas.microsoft.com/sharepoint/")]
    [XmlTypeAttribute(Namespace = "http://schemas.microsoft.com/sharepoint/")]
    [CategoryAttribute("TemplateAccociations")]
    [DescriptionAttribute("TemplateAccociation")]
    public class FeatureSiteTemplateAssociationDefinition : ElementManifestChild, IDependencyInformationProvider, IElementSummaryProvider
    {
        private const string XPathTemplate = "/ns:Elements/ns:FeatureSiteTemplateAssociation[@Id='{0}' and @TemplateName='{1}']";

        private FeaturePropertyDefinition[] propertyField;

        private string idField;

        private string templateNameField;

        /// <summary>
        /// Gets the summary.
        /// </summary>
        /// <param name="affectedProperty">The affected property.</param>
        /// <param name="withLineInfo">if set to <c>true</c> [with line info].</param>
        /// <returns>A value representing the summary of the element.</returns>
        public override ElementSummary GetSummary(string affectedProperty, bool withLineInfo = true)
        {
            return this.BuildSummary(this.TemplateName, string.Format(XPathTemplate, this.Id, this.TemplateName), affectedProperty, withLineInfo);
        }

        /// <summary>
        /// Gets the unique identifier.
        /// </summary>
        /// <value>The unique identifier.</value>
        public string UniqueIdentifier
        {
            get
            {
                return DependencyHelper.MakeSafeUniqueIdentifier(this, this.Id, this.TemplateName);
            }
        }

        /// <summary>
        /// Gets the name of the readable element.
        /// </summary>
        /// <value>The name of the readable element.</value>
        public override string ReadableElementName
        {
            get
            {
                if (!string.IsNullOrEmpty(this.Id))
                {
                    return this.Id;
                }

                return this.TemplateName;
            }
        }

        /// <summary>
        /// Determines whether the specified id is same id.
        /// </summary>
        /// <param name="id">The id.</param>
        /// <returns>
        /// A System.Boolean determining if parameter is same id
        /// </returns>
        public bool IsSameId(string id)
        {
            if (this.Id + "|" + this.TemplateName == id)
            {
                return true;
            }

            return false;
        }

        /// <summary>Gets the display properties.</summary>
        /// <value>The display properties.</value>
        [XmlIgnore]
        public Dictionary<string, string> DisplayProperties
        {
            get
            {
                return new Dictionary<string, string> { { "Id", this.Id }, { "TemplateName", this.TemplateName } };
            }
        }

        /// <remarks/>
        [XmlElement("Property")]
        [DoNotIterate]
        public FeaturePropertyDefinition[] Property
        {
            get
            {
                return this.propertyField;
            }
            set
            {
                this.propertyField = value;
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
        public string TemplateName
        {
            get
            {
                return this.templateNameField;
            }
            set
            {
                this.templateNameField = value;
            }
        }
    }
}
