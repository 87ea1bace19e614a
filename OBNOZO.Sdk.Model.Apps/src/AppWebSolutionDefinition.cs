namespace OBNOZO.Sdk.Model.Apps {
    using System;
    using System.Collections.Generic;
    using System.Xml.Serialization;
    using OBNOZO.Sdk.Dependencies;
    using OBNOZO.Sdk.Helpers;
    using OBNOZO.Sdk.Utilities;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sharepoint/AppWeb")]
    [System.Xml.Serialization.XmlRootAttribute("Solution", Namespace="http://schemas.microsoft.com/sharepoint/AppWeb", IsNullable=false)]
    [System.ComponentModel.CategoryAttribute("AppWeb Solution")]
    [OBNOZO.Sdk.XPath("/Solution", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.DependencyInformation(CanContainElements=true)]
    [OBNOZO.Sdk.SchemaUrl("http://msdn.microsoft.com/en-us/library/ms412929.aspx", Title="Solution Element (Solution)")]
    public class AppWebSolutionDefinition : ChildItem<AppDefinition>, IDependencyInformationProvider, IElementSummaryProvider {
        
        private AppWebFeatureManifestReference[] featureManifestsField;
        
        private string solutionIdField;
        
        private string sharePointProductVersionField;
        
        private string titleField;
        
        private string descriptionField;

        private string _location;
        
        public  AppWebSolutionDefinition() {
            this.Name = string.Empty;
            this.TargetSharePointVersion = 12;
        }

        [System.Xml.Serialization.XmlArrayItemAttribute("FeatureManifest", IsNullable=false)]
        public AppWebFeatureManifestReference[] FeatureManifests {
            get {
                return this.featureManifestsField;
            }
            set {
                this.featureManifestsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string SolutionId {
            get {
                return this.solutionIdField;
            }
            set {
                this.solutionIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string SharePointProductVersion {
            get {
                return this.sharePointProductVersionField;
            }
            set {
                this.sharePointProductVersionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Title {
            get {
                return this.titleField;
            }
            set {
                this.titleField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnore]
        public string Name { get; private set; }

        [System.Xml.Serialization.XmlIgnore]
        public string ManifestFile { get; private set; }

        [System.Xml.Serialization.XmlIgnore]
        public string ManifestLocation { get; private set; }

        public ElementSummary GetSummary(string affectedProperty, bool withLineInfo=true) {
            string nameRelativeFileName = "manifest.xml";
            var response = new ElementSummaryData(this.ParentPackage) {
                Name = Name,
                HiveRelativeFileName = nameRelativeFileName,
                WspRelativeFileName = nameRelativeFileName,
                WspRelativeSourceCodeFilename = ManifestFile.Substring(this.ParentApplication.AnalysisLocation.Length + 1),
                TempFileName = ManifestFile,
                LineInfo = withLineInfo
                    ? OBNOZO.Sdk.Engine.Location.Find(ManifestFile, "Solution", affectedProperty)
                    : new OBNOZO.Sdk.Engine.NulloXmlElementInfo()
            };

            return new ElementSummary(response);
        }

        [XmlIgnore]
        [DoNotIterate]
        public Dictionary<string, string> DisplayProperties {
            get {
                return new Dictionary<string, string> {
                    { "Solution Id", this.SolutionId },
                    { "Title", this.Title },
                    { "Description", this.Description },
                    { "SharePoint Product Version", this.SharePointProductVersion }
                };
            }
        }

        protected override void OnBuildUp(IServiceProvider serviceProvider) {
            base.OnBuildUp(serviceProvider);

            ManifestFile=System.IO.Path.Combine(_location, "manifest.xml");
            ManifestLocation = LongFilenameHelper.GetDirectoryName(ManifestFile);

            FeatureManifests.Each(i => i.BuildUp(this, serviceProvider));

            this.TargetSharePointVersion = GetTargetSharePointVersion();
        }

        [System.Xml.Serialization.XmlIgnore]
        public string ReadableElementName
        {
            get
            {
                if (!Name.EndsWith(" (Solution)", StringComparison.InvariantCultureIgnoreCase))
                    return Name + " (Solution)";
                return Name;
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        public string SolutionNameWithoutExtension {
            get {
                return Name;
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        public string UniqueIdentifier
        {
            get { return Name + "::" + SolutionId; }
        }

        public bool IsSameId(string id) {
            if (id == this.SolutionId)
                return true;

            return false;
        }

        [System.Xml.Serialization.XmlIgnore]
        public string Location {
            get {
                return _location;
            }
            set {
                _location = value;

                Name = LongFilenameHelper.GetLastPathEntry(_location);
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        public int TargetSharePointVersion { get; set; }

        private int GetTargetSharePointVersion() {
            int defaultVersion = 12, upgradeTo15 = 15, upgradeTo14 = 14;

            if (!string.IsNullOrEmpty(SharePointProductVersion))
                if (SharePointProductVersion.StartsWith("15"))
                    defaultVersion = Max(defaultVersion, upgradeTo15);
                else if (SharePointProductVersion.StartsWith("14"))
                    defaultVersion = Max(defaultVersion, upgradeTo14);

            if (!string.IsNullOrEmpty(Title) || !string.IsNullOrEmpty(Description)) {
                defaultVersion = Max(defaultVersion, upgradeTo14);
            }

            return defaultVersion;
        }

        private int Max(int value, int target) {
            if (value > target)
                return value;

            return target;
        }
    }
}
