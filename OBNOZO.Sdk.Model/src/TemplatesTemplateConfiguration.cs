namespace OBNOZO.Sdk.Model {
    using System;
    using System.Xml.Serialization;
    using System.Collections.Generic;
    using System.ComponentModel;
    using OBNOZO.Sdk.Dependencies;
    using OBNOZO.Sdk.Engine;
    using OBNOZO.Sdk.Helpers;
    using OBNOZO.Sdk.Model.Extensions;
    using OBNOZO.Sdk.Utilities;
    using System.Linq;
    using System.Runtime.Remoting.Activation;
    
    
    /// <remarks/>
    [Category("Configurations")]
    [Description("Configuration")]
    [Url("http://msdn.microsoft.com/en-us/library/ms476942.aspx")]
    [DependencyInformation(CanContainElements = true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://schemas.microsoft.com/sharepoint/")]
    public class TemplatesTemplateConfiguration : ChildItem<TemplatesTemplate>, IManifestFileReference, IDependencyInformationProvider, IElementSummaryProvider {
        
        private TRUEFALSE allowGlobalFeatureAssociationsField;
        
        private bool allowGlobalFeatureAssociationsFieldSpecified;
        
        private string customMasterUrlField;
        
        private string descriptionField;
        
        private string displayCategoryField;
        
        private string filterCategoriesField;
        
        private TRUEFALSE hiddenField;
        
        private bool hiddenFieldSpecified;
        
        private long idField;
        
        private bool idFieldSpecified;
        
        private string imageUrlField;
        
        private string masterUrlField;
        
        private string nameField;
        
        private string provisionAssemblyField;
        
        private string provisionClassField;
        
        private string provisionDataField;
        
        private TRUEFALSE rootWebOnlyField;
        
        private bool rootWebOnlyFieldSpecified;
        
        private TRUEFALSE subWebOnlyField;
        
        private bool subWebOnlyFieldSpecified;
        
        private TRUEFALSE supportsMultilingualUIField;
        
        private bool supportsMultilingualUIFieldSpecified;
        
        private string titleField;
        
        private string typeField;
        
        private string visibilityFeatureDependencyField;

        private const string LocationTemplate = @"SharePointRoot\{0}";

        private const string XPathLocator = @"/Templates/Template[@ID='{0}']/Configuration[@ID='{1}']";

        private ConfigurationDefinition configurationDefinition;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public TRUEFALSE AllowGlobalFeatureAssociations {
            get {
                return this.allowGlobalFeatureAssociationsField;
            }
            set {
                this.allowGlobalFeatureAssociationsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AllowGlobalFeatureAssociationsSpecified {
            get {
                return this.allowGlobalFeatureAssociationsFieldSpecified;
            }
            set {
                this.allowGlobalFeatureAssociationsFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CustomMasterUrl {
            get {
                return this.customMasterUrlField;
            }
            set {
                this.customMasterUrlField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DisplayCategory {
            get {
                return this.displayCategoryField;
            }
            set {
                this.displayCategoryField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string FilterCategories {
            get {
                return this.filterCategoriesField;
            }
            set {
                this.filterCategoriesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public TRUEFALSE Hidden {
            get {
                return this.hiddenField;
            }
            set {
                this.hiddenField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool HiddenSpecified {
            get {
                return this.hiddenFieldSpecified;
            }
            set {
                this.hiddenFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public long ID {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IDSpecified {
            get {
                return this.idFieldSpecified;
            }
            set {
                this.idFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ImageUrl {
            get {
                return this.imageUrlField;
            }
            set {
                this.imageUrlField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string MasterUrl {
            get {
                return this.masterUrlField;
            }
            set {
                this.masterUrlField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ProvisionAssembly {
            get {
                return this.provisionAssemblyField;
            }
            set {
                this.provisionAssemblyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ProvisionClass {
            get {
                return this.provisionClassField;
            }
            set {
                this.provisionClassField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ProvisionData {
            get {
                return this.provisionDataField;
            }
            set {
                this.provisionDataField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public TRUEFALSE RootWebOnly {
            get {
                return this.rootWebOnlyField;
            }
            set {
                this.rootWebOnlyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RootWebOnlySpecified {
            get {
                return this.rootWebOnlyFieldSpecified;
            }
            set {
                this.rootWebOnlyFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public TRUEFALSE SubWebOnly {
            get {
                return this.subWebOnlyField;
            }
            set {
                this.subWebOnlyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SubWebOnlySpecified {
            get {
                return this.subWebOnlyFieldSpecified;
            }
            set {
                this.subWebOnlyFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public TRUEFALSE SupportsMultilingualUI {
            get {
                return this.supportsMultilingualUIField;
            }
            set {
                this.supportsMultilingualUIField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SupportsMultilingualUISpecified {
            get {
                return this.supportsMultilingualUIFieldSpecified;
            }
            set {
                this.supportsMultilingualUIFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Title {
            get {
                return this.titleField;
            }
            set {
                this.titleField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string VisibilityFeatureDependency {
            get {
                return this.visibilityFeatureDependencyField;
            }
            set {
                this.visibilityFeatureDependencyField = value;
            }
        }
        
        public string GetFileLocation() {
            return this.Parent.GetFileLocation();
        }
        
        public IFileDefinition GetFileDefinition() {
            return this.Parent.GetFileDefinition();
        }
        
        public TemplatesTemplateConfiguration() {
            this.ManifestFile = string.Empty;
            this.ManifestLocation = string.Empty;
            this.FolderName = string.Empty;
        }
        
        public string ReadableElementName {
            get {
                return this.Title + " (ID " + this.ID.ToString() + ")";
            }
        }
        
        public ElementSummary GetSummary(string affectedProperty, bool withLineInfo = true) {
            ElementSummary summary = this.Parent.GetSummary(affectedProperty, true);
            var elementInfo = !withLineInfo ? new NulloXmlElementInfo()
                                      : Location.Find(summary.TempFileName,
                                                      string.Format(XPathLocator,
                                                                    this.Parent.ID,
                                                                    this.ID.ToString()), affectedProperty);

            summary.LineNumber = elementInfo.LineNumber;
            summary.LinePosition = elementInfo.LinePosition;
            return summary;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string FolderName {
            get; private set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string ManifestFile {
            get; private set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string ManifestLocation {
            get; private set;
        }
        
        protected override void OnBuildUp(IServiceProvider serviceProvider) {
                    this.ManifestFile = this.Parent.ManifestFile;
                    this.ManifestLocation = this.Parent.ManifestLocation;
                    this.FolderName = this.Parent.FolderName;
        }
        private string NameOfSiteDefinition {
            get {
                return this.Parent.Name;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string UniqueIdentifier {
            get {
                return DependencyHelper.MakeSafeUniqueIdentifier(this, this.NameOfSiteDefinition, this.ID.ToString(), this.Language);
            }
        }


        public bool IsSameId(string id)
        {

            if (id.Contains("#"))
            {
                if (id == NameOfSiteDefinition + "#" + ID.ToString())
                    return true;
            }
               
                if (id == ID.ToString())
                    return true;

            return false;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public Dictionary<string, string> DisplayProperties {
            get {
                return new Dictionary<string, string> {
                    { "Name", this.Name },
                    { "ID", this.ID.ToString()},
                    { "Title", this.Title},
                    { "Description", this.Description},
                    { "DisplayCategory", this.DisplayCategory},
                    { "Hidden", this.Hidden.ToString()},
                    { "ProvisionAssembly", this.ProvisionAssembly},
                    { "ProvisionClass", this.ProvisionClass },

                };
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string Language {
            get {
                try {
                    return LongFilenameHelper.GetLastPathEntry(LongFilenameHelper.GetParentDirectory(this.ManifestLocation));
                }
                catch {
                }
                return "[unknown]";
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [DoNotIterate]
        public ConfigurationDefinition ConfigurationDefinition {
            get {
                try {
                    var count = 0;
                    if (configurationDefinition == null)
                    {
                        var app = this.ParentApplication;
                        foreach (var onetTemplate in app.ChildsOfType<ConfigurationDefinition>())
                        {
                            var postfix = "\\" + NameOfSiteDefinition + @"\xml\onet.xml";
                            if (onetTemplate.ManifestFile.EndsWith(postfix, StringComparison.InvariantCultureIgnoreCase) && onetTemplate.ID == (int)this.ID)
                            {
                                count++;
                                configurationDefinition = onetTemplate;
                            }
                        }
                    }
                    return configurationDefinition;
                }
                catch {
                }
                return null;
            }
        }
    }
}
