using System;
using System.Xml.Serialization;
using System.Diagnostics;
using System.CodeDom.Compiler;
using OBNOZO.Sdk.Dependencies;
using System.Linq;
using OBNOZO.Sdk.Model.Extensions;
using System.IO;
using System.Collections.Generic;
using System.Xml;
using OBNOZO.Sdk.Helpers;
using System.ComponentModel;
using OBNOZO.Engine;
using OBNOZO.Sdk.Utilities;

namespace OBNOZO.Sdk.Model.Apps
{
    #pragma warning disable 1591


    [Serializable]
    [SchemaUrl("http://msdn.microsoft.com/en-us/library/office/jj997117.aspx")]
    [SchemaUrl("http://msdn.microsoft.com/en-us/library/jj997117.aspx", Title="Feature element (AppHostWebFeatures)")]
    [DebuggerStepThrough()]
    [GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [XmlType(Namespace="http://schemas.microsoft.com/sharepoint/HostWeb")]
    [XmlRoot("Feature", Namespace="http://schemas.microsoft.com/sharepoint/HostWeb", IsNullable=false)]
    [XPath("/Feature", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [DependencyInformation(CanContainElements=true)]
    [Category("HostWeb Feature")]
    public class HostWebFeatureDefinition : ChildItem<AppDefinition>,  IDependencyInformationProvider, IElementSummaryProvider {
		
		private HostWebElementManifestReferences elementManifestsField;
		
		private HostWebFeaturePropertyDefinition[] propertiesField;
		
		private HostWebFeatureActivationDependencyDefinition[] activationDependenciesField;
		
		private HostWebUpgradeActionsDefinition upgradeActionsField;
		
		private string idField;
		
		private string titleField;
		
		private string descriptionField;
		
		private string versionField;
		
		private HostWebFeatureScope scopeField;
		
		private string receiverAssemblyField;
		
		private string receiverClassField;
		
		private string creatorField;
		
		private string defaultResourceFileField;
		
		private HostWebTRUEFALSE hiddenField;
		
		private bool hiddenFieldSpecified;
		
		private string solutionIdField;
		
		private HostWebTRUEFALSE activateOnDefaultField;
		
		private bool activateOnDefaultFieldSpecified;
		
		private HostWebTRUEFALSE autoActivateInCentralAdminField;
		
		private bool autoActivateInCentralAdminFieldSpecified;
		
		private HostWebTRUEFALSE alwaysForceInstallField;
		
		private bool alwaysForceInstallFieldSpecified;
		
		private HostWebTRUEFALSE requireResourcesField;
		
		private bool requireResourcesFieldSpecified;
		
		private string imageUrlField;
		
		private string imageUrlAltTextField;
		
		private string uIVersionField;
		
		private string manifestFileField;
		
		private string manifestLocationField;
		
		private string locationField;
		
		public HostWebFeatureDefinition() {
            this.SetManifestFile(string.Empty);
            this.SetManifestLocation(string.Empty);
		}
		
		public HostWebElementManifestReferences ElementManifests {
			get {
				return this.elementManifestsField;
			}
			set {
				this.elementManifestsField = value;
			}
		}
		
		[XmlArrayItem("Property", IsNullable=false)]
		public HostWebFeaturePropertyDefinition[] Properties {
			get {
				return this.propertiesField;
			}
			set {
				this.propertiesField = value;
			}
		}
		
		[XmlArrayItem("ActivationDependency", IsNullable=false)]
		public HostWebFeatureActivationDependencyDefinition[] ActivationDependencies {
			get {
				return this.activationDependenciesField;
			}
			set {
				this.activationDependenciesField = value;
			}
		}
		
		public HostWebUpgradeActionsDefinition UpgradeActions {
			get {
				return this.upgradeActionsField;
			}
			set {
				this.upgradeActionsField = value;
			}
		}
		
		[XmlAttribute()]
		public string Id {
			get {
				return this.idField;
			}
			set {
				this.idField = value;
			}
		}
		
		[XmlAttribute()]
		[OBNOZO.Sdk.Attributes.LocalizableProperty]
		public string Title {
			get {
				return this.titleField;
			}
			set {
				this.titleField = value;
			}
		}
		
		[XmlAttribute()]
		[OBNOZO.Sdk.Attributes.LocalizableProperty]
		public string Description {
			get {
				return this.descriptionField;
			}
			set {
				this.descriptionField = value;
			}
		}
		
		[XmlAttribute()]
		public string Version {
			get {
				return this.versionField;
			}
			set {
				this.versionField = value;
			}
		}
		
		[XmlAttribute()]
		public HostWebFeatureScope Scope {
			get {
				return this.scopeField;
			}
			set {
				this.scopeField = value;
			}
		}
		
		[XmlAttribute()]
		public string ReceiverAssembly {
			get {
				return this.receiverAssemblyField;
			}
			set {
				this.receiverAssemblyField = value;
			}
		}
		
		[XmlAttribute()]
		public string ReceiverClass {
			get {
				return this.receiverClassField;
			}
			set {
				this.receiverClassField = value;
			}
		}

        [XmlAttribute()]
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

		[XmlAttribute()]
		public string DefaultResourceFile {
			get {
				return this.defaultResourceFileField;
			}
			set {
				this.defaultResourceFileField = value;
			}
		}
		
		[XmlAttribute()]
		public HostWebTRUEFALSE Hidden {
			get {
				return this.hiddenField;
			}
			set {
				this.hiddenField = value;
			}
		}
		
		[XmlIgnore()]
		public bool HiddenSpecified {
			get {
				return this.hiddenFieldSpecified;
			}
			set {
				this.hiddenFieldSpecified = value;
			}
		}
		
		[XmlAttribute()]
		public string SolutionId {
			get {
				return this.solutionIdField;
			}
			set {
				this.solutionIdField = value;
			}
		}
		
		[XmlAttribute()]
		public HostWebTRUEFALSE ActivateOnDefault {
			get {
				return this.activateOnDefaultField;
			}
			set {
				this.activateOnDefaultField = value;
			}
		}
		
		[XmlIgnore()]
		public bool ActivateOnDefaultSpecified {
			get {
				return this.activateOnDefaultFieldSpecified;
			}
			set {
				this.activateOnDefaultFieldSpecified = value;
			}
		}
		
		[XmlAttribute()]
		public HostWebTRUEFALSE AutoActivateInCentralAdmin {
			get {
				return this.autoActivateInCentralAdminField;
			}
			set {
				this.autoActivateInCentralAdminField = value;
			}
		}
		
		[XmlIgnore()]
		public bool AutoActivateInCentralAdminSpecified {
			get {
				return this.autoActivateInCentralAdminFieldSpecified;
			}
			set {
				this.autoActivateInCentralAdminFieldSpecified = value;
			}
		}
		
		[XmlAttribute()]
		public HostWebTRUEFALSE AlwaysForceInstall {
			get {
				return this.alwaysForceInstallField;
			}
			set {
				this.alwaysForceInstallField = value;
			}
		}
		
		[XmlIgnore()]
		public bool AlwaysForceInstallSpecified {
			get {
				return this.alwaysForceInstallFieldSpecified;
			}
			set {
				this.alwaysForceInstallFieldSpecified = value;
			}
		}
		
		[XmlAttribute()]
		public HostWebTRUEFALSE RequireResources {
			get {
				return this.requireResourcesField;
			}
			set {
				this.requireResourcesField = value;
			}
		}
		
		[XmlIgnore()]
		public bool RequireResourcesSpecified {
			get {
				return this.requireResourcesFieldSpecified;
			}
			set {
				this.requireResourcesFieldSpecified = value;
			}
		}
		
		[XmlAttribute()]
		public string ImageUrl {
			get {
				return this.imageUrlField;
			}
			set {
				this.imageUrlField = value;
			}
		}
		
		[XmlAttribute()]
		public string ImageUrlAltText {
			get {
				return this.imageUrlAltTextField;
			}
			set {
				this.imageUrlAltTextField = value;
			}
		}
		
		[XmlAttribute()]
		public string UIVersion {
			get {
				return this.uIVersionField;
			}
			set {
				this.uIVersionField = value;
			}
		}

        [XmlIgnore]
        public Dictionary<string, string> DisplayProperties
        {
            get
            {
                return new Dictionary<string, string>() {
                    {Strings.Title, LocalizedTitle},
                    {Strings.Description, LocalizedDescription},
                    {Strings.Scope, Scope.ToString()},
                    {Strings.Id, Id}
                };
            }
        }
        
        [XmlIgnore]
        public string FeatureName {
            get {
				return Parent.Name + @"\Feature.xml";
            }
        }

        [XmlIgnore]
        public string ManifestFile
        {
            get { return this.manifestFileField; }
        }

        private void SetManifestFile(string value)
        {
            this.manifestFileField = value;
        }

        [XmlIgnore]
        public string ManifestLocation
        {
            get { return this.manifestLocationField; }
        }

        private void SetManifestLocation(string value)
        {
            this.manifestLocationField = value;
        }

        [XmlIgnore]
        public string Location
        {
            get { return this.locationField; }
        }

        internal void SetLocation(string value)
        {
            this.locationField = value;
        }

        public ElementSummary GetSummary(string affectedProperty, bool withLineInfo = true) {
            var sumData = new ElementSummaryData(ParentPackage)
            {
                Name = this.FeatureName,
                WspRelativeFileName = this.Parent.Location,
                WspRelativeSourceCodeFilename = this.ManifestFile.Substring(this.ParentApplication.AnalysisLocation.Length + 1),
                
                HiveRelativeFileName = string.Empty,
                LineInfo = (withLineInfo == false) ? new Sdk.Engine.NulloXmlElementInfo() : Sdk.Engine.Location.Find(ManifestFile, @"/Feature", affectedProperty)
            };
            sumData.TempFileName = this.ManifestFile;
            return new ElementSummary(sumData);
        }

        public string UniqueIdentifier
        {
            get
            {
				return DependencyHelper.MakeSafeUniqueIdentifier(this, new string[] { this.FeatureName, this.Id } );
            }
        }

        public string ReadableElementName { get { return this.FeatureName; } }

		protected override void OnBuildUp(IServiceProvider serviceProvider) {
            this.SetManifestFile(Path.Combine(Parent.Location, Location));
            this.SetManifestLocation(LongFilenameHelper.GetDirectoryName(ManifestFile));

            try
            {
                if (LongFilenameHelper.FileExists(ManifestFile))
                {
                    var featureFileName = Path.GetFileName(ManifestFile);
                    var upgradeActionsFile = Path.Combine(Path.Combine(ManifestLocation, "UpgradeActions", "HostWeb"), featureFileName + ".xml");

                    if (LongFilenameHelper.FileExists(upgradeActionsFile))
                    {
                        var doc = new XmlDocument();
                        doc.XmlResolver = null;
                        using (var upgradeStream = LongFilenameHelper.OpenRead(upgradeActionsFile))
                            doc.Load(upgradeStream);
                        
                        var mgr = new XmlNamespaceManager(doc.NameTable);
                        mgr.AddNamespace("x", "http://schemas.microsoft.com/sharepoint/HostWeb");

						foreach (XmlNode node in doc.SelectNodes(@"/x:CustomUpgradeVersionRangeActionGroup/x:CustomUpgradeVersionRangeAction", mgr))
						{
							var element = node.Attributes["ElementType"].Value;
                            var location = node.Attributes["Location"].Value;
							var absoluteLocation = this.ManifestLocation + location.Replace('/', '\\').Replace('\\', Path.DirectorySeparatorChar);

                            if (element == "ElementManifest")
							{
								ParseElementManifest(serviceProvider, absoluteLocation);
							}
						}
                    }
                }
            }
            catch (Exception exp)
            {
                ParentApplication.AddSchemaError(this, "There was a problem analysing the file Upgrade.xml: " + exp.Message, 0, 0, ManifestFile);
            }
		}

        private void ParseElementManifest(IServiceProvider a, string manifestFile) 
        {
            if (ElementManifests == null)
                ElementManifests = new HostWebElementManifestReferences();
			if (ElementManifests.Items == null)
                ElementManifests.Items = new HostWebElementManifestReference[0];
			if (ElementManifests.ItemsElementName == null)
                ElementManifests.ItemsElementName = new HostWebItemsChoiceType[0];

            try
            {
                var reference = new HostWebElementManifestReference();
                reference.SetItemsChoiceType(HostWebItemsChoiceType.ElementManifest);
                reference.Location = Path.GetFileName(manifestFile);

                var choiceTypes = ElementManifests.ItemsElementName.ToList();
                choiceTypes.Add(HostWebItemsChoiceType.ElementManifest);
                ElementManifests.ItemsElementName = choiceTypes.ToArray();

                var items = ElementManifests.Items.ToList();
                items.Add(reference);
                ElementManifests.Items = items.ToArray();

                reference.BuildUp(this, a);
            }
            catch (Exception exp)
            {
                ParentApplication.AddSchemaError(this, "There was a problem analysing the element manifest: " + exp.Message, 0, 0, manifestFile);
            }
        }

        /// <summary>
        /// Returns all the element references that are not element manifests.
        /// </summary>
        [DoNotIterate]
        [XmlIgnore()]
		public IEnumerable<HostWebElementManifestReference> ElementFiles {
            get
            {
                if (ElementManifests != null && ElementManifests.Items != null)
                    return ElementManifests.Items.Enum<HostWebElementManifestReference>().Where(x => x.IsElementFile == true).ToList();
                else
                    return new List<HostWebElementManifestReference>();
            }
		}

        public bool IsSameId(string id)
        {
            //
            // 1. Standardize IDs
            //
            id = id.Replace("{", string.Empty).Replace("}", string.Empty);


            if (id.Equals(this.Id, StringComparison.InvariantCultureIgnoreCase) == true)
            {
                return true;
            }

            return false;
        }

        [XmlIgnore()]
        public List<InternalResourceFile> FeatureResourceFiles { get; set; }
        
        [XmlIgnore]
        public string LocalizedTitle
        {
            get { return base.GetResourceString(Title, Title, true); }
        }

        [XmlIgnore]
        [DoNotIterateAttribute]
        public List<InternalResourceFile> InternalResourceFiles
        {
            get { return FeatureResourceFiles; }
        }

        [XmlIgnore]
        public string LocalizedDescription
        {
            get { return base.GetResourceString(Description, Description, true); }
        }
    }    
    #pragma warning restore 1591
}
