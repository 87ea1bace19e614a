namespace OBNOZO.Sdk.Model
{
    using OBNOZO.Sdk;
    using System.Xml.Serialization;
    using System;
    using System.Collections.Generic;
    using OBNOZO.Sdk.Utilities;
    using OBNOZO.Sdk.Dependencies;
    using OBNOZO.Sdk.Engine;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sharepoint/")]
    [System.Xml.Serialization.XmlRootAttribute("Project", Namespace="http://schemas.microsoft.com/sharepoint/", IsNullable=false)]
    [System.ComponentModel.CategoryAttribute("SiteDefinitions")]
    [OBNOZO.Sdk.XPath("/Project", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.DependencyInformation(CanContainElements=true)]
    [OBNOZO.Sdk.SchemaUrl("http://msdn.microsoft.com/en-us/library/ms438080.aspx", Title="Project Element (Site)")]
    [OBNOZO.Sdk.SchemaUrl("http://msdn.microsoft.com/en-us/library/ms438080.aspx")]
    public class SiteDefinition : ChildItem<object>, IDependencyInformationProvider, IElementSummaryProvider, IFileDefinition {

        private NavBarDefinition[] navBarsField;

        private ListTemplateDefinitions listTemplatesField;

        private DocumentTemplateDefinition[] documentTemplatesField;

        private BaseTypeDefinition[] baseTypesField;

        private ConfigurationDefinition[] configurationsField;

        private ModuleDefinition[] modulesField;

        private ComponentsDefinition componentsField;

        private ServerEmailFooterDefinition serverEmailFooterField;

        private string titleField;

        private string listDirField;

        private string alternateURLField;

        private string alternateCSSField;

        private int revisionField;

        private bool revisionFieldSpecified;

        private string siteLogoUrlField;

        private string siteLogoDescriptionField;

        private string disableWebDesignFeaturesField;

        private TRUEFALSE enableMinimalDownloadField;

        private bool enableMinimalDownloadFieldSpecified;

        private System.Xml.XmlAttribute[] anyAttrField;

        public  SiteDefinition() {
        }

        public ElementSummary GetSummary(string affectedProperty, bool withLineInfo=true) {
            var response = new ElementSummaryData(this.ParentPackage) {
                Name = this.ReadableElementName,
                WspRelativeFileName = this.ManifestFile,
                WspRelativeSourceCodeFilename = this.ManifestFile.Substring(this.ParentApplication.AnalysisLocation.Length + 1),
                HiveRelativeFileName = this.ManifestLocation
            };
            response.LineInfo = withLineInfo
                ? Location.Find(this.ManifestFile, "Project", affectedProperty)
                : new NulloXmlElementInfo();
            response.TempFileName = this.ManifestFile;
            return new ElementSummary(response);
        }

        [System.Xml.Serialization.XmlArrayItemAttribute("NavBar", IsNullable=false)]
        public NavBarDefinition[] NavBars {
            get {
                return this.navBarsField;
            }
            set {
                this.navBarsField = value;
            }
        }

        public ListTemplateDefinitions ListTemplates {
            get {
                return this.listTemplatesField;
            }
            set {
                this.listTemplatesField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayItemAttribute("DocumentTemplate", IsNullable=false)]
        public DocumentTemplateDefinition[] DocumentTemplates {
            get {
                return this.documentTemplatesField;
            }
            set {
                this.documentTemplatesField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayItemAttribute("BaseType", IsNullable=false)]
        public BaseTypeDefinition[] BaseTypes {
            get {
                return this.baseTypesField;
            }
            set {
                this.baseTypesField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayItemAttribute("Configuration", IsNullable=false)]
        public ConfigurationDefinition[] Configurations {
            get {
                return this.configurationsField;
            }
            set {
                this.configurationsField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayItemAttribute("Module", IsNullable=false)]
        public ModuleDefinition[] Modules {
            get {
                return this.modulesField;
            }
            set {
                this.modulesField = value;
            }
        }

        public ComponentsDefinition Components {
            get {
                return this.componentsField;
            }
            set {
                this.componentsField = value;
            }
        }

        public ServerEmailFooterDefinition ServerEmailFooter {
            get {
                return this.serverEmailFooterField;
            }
            set {
                this.serverEmailFooterField = value;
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
        public string ListDir {
            get {
                return this.listDirField;
            }
            set {
                this.listDirField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string AlternateURL {
            get {
                return this.alternateURLField;
            }
            set {
                this.alternateURLField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string AlternateCSS {
            get {
                return this.alternateCSSField;
            }
            set {
                this.alternateCSSField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int Revision {
            get {
                return this.revisionField;
            }
            set {
                this.revisionField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RevisionSpecified {
            get {
                return this.revisionFieldSpecified;
            }
            set {
                this.revisionFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string SiteLogoUrl {
            get {
                return this.siteLogoUrlField;
            }
            set {
                this.siteLogoUrlField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string SiteLogoDescription {
            get {
                return this.siteLogoDescriptionField;
            }
            set {
                this.siteLogoDescriptionField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DisableWebDesignFeatures {
            get {
                return this.disableWebDesignFeaturesField;
            }
            set {
                this.disableWebDesignFeaturesField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public TRUEFALSE EnableMinimalDownload {
            get {
                return this.enableMinimalDownloadField;
            }
            set {
                this.enableMinimalDownloadField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EnableMinimalDownloadSpecified {
            get {
                return this.enableMinimalDownloadFieldSpecified;
            }
            set {
                this.enableMinimalDownloadFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr {
            get {
                return this.anyAttrField;
            }
            set {
                this.anyAttrField = value;
            }
        }

        [XmlIgnore]
        public Dictionary<string, string> DisplayProperties {
            get {
                return new Dictionary<string, string> {
                    { "Title", this.LocalizedTitle } 
                };
            }
        }

        [XmlIgnore]
        public string LocalizedTitle {
            get {
                return base.GetResourceString(this.Title, this.Title, true);
            }
        }

        [XmlIgnore]
        public string FolderName { get; set; }

        [XmlIgnore]
        public string ManifestFile { get; set; }

        [XmlIgnore]
        public string ManifestLocation { get; set; }

        protected override void OnBuildUp(IServiceProvider serviceProvider) {
            Modules.Each(i => i.BuildUp(this, serviceProvider));
            Configurations.Each(i => i.BuildUp(this, serviceProvider));

            if (this.ListTemplates != null)
                this.ListTemplates.ListTemplate.Each(i => i.BuildUp(this, serviceProvider));
        }

        public string UniqueIdentifier {
            get { return DependencyHelper.MakeSafeUniqueIdentifier(this, new[] { ManifestFile }); }
        }

        public string ReadableElementName {
            get
            {
                if (string.IsNullOrEmpty(Title))
                    return (this.Parent as IDependencyInformationProvider)?.ReadableElementName ?? this.ManifestFile;
                return this.LocalizedTitle;
            }
        }

        public bool IsSameId(string id) {
            if (id == this.Title)
                return true;
            return false;
        }
    }
}
