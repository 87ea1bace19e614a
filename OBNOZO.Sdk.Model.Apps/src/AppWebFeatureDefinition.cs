namespace OBNOZO.Sdk.Model.Apps
{
    using OBNOZO.Sdk.SPAddins.Extensions;
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.IO;
    using System.Linq;
    using OBNOZO.Sdk.Dependencies;
    using System.Collections.Generic;
    using OBNOZO.Sdk.Engine;
    using OBNOZO.Sdk.Helpers;
    using OBNOZO.Sdk.Model.Extensions;
    using OBNOZO.Sdk.SPAddins.Helpers;
    using OBNOZO.Sdk.Utilities;
    using System.Xml.Serialization;

    [GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(Namespace = "http://schemas.microsoft.com/sharepoint/AppWeb")]
    [Category("Features (AppWeb)")]
    [XmlRootAttribute("Feature", Namespace = "http://schemas.microsoft.com/sharepoint/AppWeb", IsNullable = false)]
    [XPath("/Feature", Namespace = "http://schemas.microsoft.com/sharepoint/")]
    [SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/ms436075.aspx")]
    [SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/jj997117.aspx", Title = "Feature element (AppHostWebFeatures)")]
    [DependencyInformation(CanContainElements = true)]
    public class AppWebFeatureDefinition : ChildItem<AppWebFeatureManifestReference>, IDependencyInformationProvider, IElementSummaryProvider, IResourceDictionaryProvider, IFileDefinition
    {
        private AppWebElementManifestReferences elementManifestsField;
        private AppWebFeaturePropertyDefinition[] propertiesField;
        private AppWebFeatureActivationDependencyDefinition[] activationDependenciesField;
        private AppWebUpgradeActionsDefinition upgradeActionsField;
        private string idField;
        private string titleField;
        private string descriptionField;
        private string versionField;
        private AppWebFeatureScope scopeField;
        private string receiverAssemblyField;
        private string receiverClassField;
        private string creatorField;
        private string defaultResourceFileField;
        private AppWebTRUEFALSE hiddenField;
        private bool hiddenFieldSpecified;
        private string solutionIdField;
        private AppWebTRUEFALSE activateOnDefaultField;
        private bool activateOnDefaultFieldSpecified;
        private AppWebTRUEFALSE autoActivateInCentralAdminField;
        private bool autoActivateInCentralAdminFieldSpecified;
        private AppWebTRUEFALSE alwaysForceInstallField;
        private bool alwaysForceInstallFieldSpecified;
        private AppWebTRUEFALSE requireResourcesField;
        private bool requireResourcesFieldSpecified;
        private string imageUrlField;
        private string imageUrlAltTextField;
        private string uIVersionField;
        private string featureName;
        private string manifestFile;
        private string manifestLocation;

        public AppWebFeatureDefinition()
        {
            this.FeatureName = string.Empty;
            this.ManifestFile = string.Empty;
            this.ManifestLocation = string.Empty;
            this.FeatureResourceFiles = new List<InternalResourceFile>();
        }

        [XmlIgnore]
        [DoNotIterate]
        public Dictionary<string, string> DisplayProperties
        {
            get
            {
                return new Dictionary<string, string> { { "Title", this.LocalizedTitle }, { "Description", this.LocalizedDescription }, { "Scope", this.Scope.ToString() }, { "Id", this.Id }, { "Hidden", this.HiddenSpecified ? Hidden.ToBoolean().ToString() : "not set" } };
            }
        }

        public AppWebElementManifestReferences ElementManifests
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

        [XmlArrayItemAttribute("Property", IsNullable = false)]
        public AppWebFeaturePropertyDefinition[] Properties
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

        [XmlArrayItemAttribute("ActivationDependency", IsNullable = false)]
        public AppWebFeatureActivationDependencyDefinition[] ActivationDependencies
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

        public AppWebUpgradeActionsDefinition UpgradeActions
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

        [XmlAttributeAttribute]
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

        [XmlAttributeAttribute]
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

        [XmlAttributeAttribute]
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

        [XmlAttributeAttribute]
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

        [XmlAttributeAttribute]
        public AppWebFeatureScope Scope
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

        [XmlAttributeAttribute]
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

        [XmlAttributeAttribute]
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

        [XmlAttributeAttribute]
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

        [XmlAttributeAttribute]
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

        [XmlAttributeAttribute]
        public AppWebTRUEFALSE Hidden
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

        [XmlAttributeAttribute]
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

        [XmlAttributeAttribute]
        public AppWebTRUEFALSE ActivateOnDefault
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

        [XmlAttributeAttribute]
        public AppWebTRUEFALSE AutoActivateInCentralAdmin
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

        [XmlAttributeAttribute]
        public AppWebTRUEFALSE AlwaysForceInstall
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

        [XmlAttributeAttribute]
        public AppWebTRUEFALSE RequireResources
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

        [XmlAttributeAttribute]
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

        [XmlAttributeAttribute]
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

        [XmlAttributeAttribute]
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

        [XmlIgnoreAttribute()]
        public string FeatureName
        {
            get
            {
                return this.featureName;
            }

            private set
            {
                this.featureName = value;
            }
        }

        [XmlIgnoreAttribute()]
        public string ManifestFile
        {
            get
            {
                return this.manifestFile;
            }

            private set
            {
                this.manifestFile = value;
            }
        }

        [XmlIgnoreAttribute()]
        public string ManifestLocation
        {
            get
            {
                return this.manifestLocation;
            }

            private set
            {
                this.manifestLocation = value;
            }
        }

        public ElementSummary GetSummary(string affectedProperty, bool withLineInfo = true)
        {
            var data = new ElementSummaryData(this.ParentPackage)
            {
                Name = this.CleanName(this.FeatureName), 
                WspRelativeFileName = this.Parent.Location, 
                WspRelativeSourceCodeFilename = this.ManifestFile.Substring(this.ParentApplication.AnalysisLocation.Length + 1), 
                HiveRelativeFileName = string.Format(@"..\{0}", this.Parent.Location)
            };
            data.LineInfo = withLineInfo ? Location.Find(this.ManifestFile, "<Feature ", affectedProperty) : new NulloXmlElementInfo();
            data.TempFileName = this.ManifestFile;
            return new ElementSummary(data);
        }

        private string CleanName(string parameter)
        {
            if (parameter.Contains("/"))
            {
                return parameter.Substring(0, parameter.IndexOf("/"));
            }

            return parameter;
        }

        public string UniqueIdentifier
        {
            get
            {
                return DependencyHelper.MakeSafeUniqueIdentifier(this, FeatureName, Id);
            }
        }

        public string ReadableElementName
        {
            get { return this.FeatureName; }
        }

        protected override void OnBuildUp(IServiceProvider serviceProvider)
        {
            this.ManifestFile = this.Parent.ManifestFile;
            this.ManifestLocation = this.Parent.ManifestLocation;
            this.featureName = this.Parent.FeatureName;
            if (this.ActivationDependencies != null)
            {
                this.ActivationDependencies.Each(q => q.BuildUp(this, serviceProvider));
            }

            if (this.ElementManifests != null && this.ElementManifests.Items != null)
            {
                for (int i = 0; i < this.ElementManifests.Items.Length; i++)
                {
                    this.ElementManifests.Items[i].SetItemsChoiceType(this.ElementManifests.ItemsElementName[i]);
                    this.ElementManifests.Items[i].BuildUp(this, serviceProvider);
                }
                
                for (int i = 0; i < this.ElementManifests.Items.Length; i++)
                {
                    if (this.ElementManifests.Items[i].IsElementFile)
                    {
                        var element = new AppWebElementFile();
                        this.CopyFromElementManifestToElementFile(this.ElementManifests.Items[i], element);
                        element.BuildUp(this, serviceProvider);
                        this.ElementManifests.Items[i] = element;
                    }
                }
            }

            // scan for all external resource files
            this.FeatureResourceFiles.Clear();
            var xmlFileRoot = Path.Combine(this.ManifestLocation, "XmlDocuments", "1033");

            if (LongFilenameHelper.DirectoryExists(xmlFileRoot))
            {
                var files = LongFilenameHelper.FindFiles(xmlFileRoot, "*.xml");
                foreach (var fileLocation in files)
                {
                    var fileName = LongFilenameHelper.GetLastPathEntry(fileLocation);
                    IElementSummaryProvider elementFile = this.ElementFiles.Where(q => q.Location.Equals("XmlDocuments\\1033\\" + fileName, StringComparison.InvariantCultureIgnoreCase)).FirstOrDefault();

                    // assign this as fallback when an elementFile is not to be found
                    if (elementFile == null)
                    {
                        elementFile = this;
                    }

                    try
                    {
                        this.FeatureResourceFiles.Add(new InternalResourceFile(fileLocation, this.ParentPackage.PackageName, this.FeatureName, false));
                    }
                    catch (System.Xml.XmlException exc)
                    {
                        var linenumber = 0;
                        var lineposition = 0;
                        var location = fileLocation;
                        if (LongFilenameHelper.GetFileLength(location) == 0)
                        {
                            var data = elementFile.GetSummary(null, true);
                            linenumber = data.LineNumber;
                            lineposition = data.LinePosition;
                            location = data.SourceCodeLocation;
                        }
                        else
                        {
                            linenumber = exc.LineNumber;
                            lineposition = exc.LinePosition;
                        }

                        this.ParentApplication.AddSchemaError(elementFile, "There is an error in the structure of File " + fileName + " used by Feature " + this.FeatureName + ". " + exc.Message, linenumber, lineposition, location);
                    }
                    catch (Exception exc)
                    {
                        this.ParentApplication.AddSchemaError(elementFile, "There is an error in the structure of File " + fileName + " used by Feature " + this.FeatureName + ". " + exc.Message, 0, 0, fileLocation);
                    }
                }
            }
        }

        /// <summary>
        /// Gets the element files.
        /// </summary>
        [DoNotIterate]
        [XmlIgnore]
        public IEnumerable<AppWebElementManifestReference> ElementFiles
        {
            get
            {
                if (this.ElementManifests != null)
                {
                    return this.ElementManifests.Items.Enum().Where(q => q is AppWebElementManifestReference).ToList();
                }
                else
                {
                    return new List<AppWebElementManifestReference>();
                }
            }
        }

        /// <summary>
        /// Determines if the specified Id matches the Id of this Feature
        /// </summary>
        /// <param name="id">
        /// The GUID to compare.
        /// </param>
        /// <returns>
        /// The is same id.
        /// </returns>
        public bool IsSameId(string id)
        {
            id = id.Replace("{", string.Empty).Replace("}", string.Empty);
            if (id.Equals(this.Id, StringComparison.InvariantCultureIgnoreCase))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Gets or sets the feature resource documents.
        /// </summary>
        /// <remarks>
        /// These are extracted from the \XmlDocuments\1033\ folder. and use to extract the localized entities referenced within the Feature.xml and element manifests.
        /// </remarks>
        [XmlIgnore]
        public List<InternalResourceFile> FeatureResourceFiles
        {
            get;
            set;
        }

        /// <summary>
        /// Gets the feature title.
        /// </summary>
        [XmlIgnore]
        public string LocalizedTitle
        {
            get { return this.GetResourceString(this.Title, this.Title); }
        }

        [XmlIgnore]
        [DoNotIterate]
        public List<InternalResourceFile> InternalResourceFiles
        {
            get
            {
                return this.FeatureResourceFiles;
            }
        }

        /// <summary>
        /// Gets the feature description.
        /// </summary>
        [XmlIgnore]
        public string LocalizedDescription
        {
            get { return this.GetResourceString(this.Description, this.Description); }
        }

        private void CopyFromElementManifestToElementFile(object source, object destination)
        {
            foreach (var sPi in source.GetType().GetProperties())
            {
                var value = sPi.GetValue(source, null);
                var dPi = destination.GetType().GetProperty(sPi.Name);
                if (dPi.CanWrite)
                {
                    dPi.SetValue(destination, value, null);
                }
            }
        }
    }
}
