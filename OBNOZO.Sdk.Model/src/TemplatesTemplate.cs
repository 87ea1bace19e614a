namespace OBNOZO.Sdk.Model {
    using System.Xml.Serialization;
    using System.Collections.Generic;
    using System.ComponentModel;
    using OBNOZO.Sdk.Dependencies;
    using OBNOZO.Sdk.Engine;
    using OBNOZO.Sdk.Helpers;
    using OBNOZO.Sdk.Utilities;
    using System;
    
    
    /// <remarks/>
    [Category("Templates")]
    [Description("Template")]
    [DependencyInformation(CanContainElements = true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://schemas.microsoft.com/sharepoint/")]
    public class TemplatesTemplate : ChildItem<WebTempFileDefinition>, IManifestFileReference, IDependencyInformationProvider, IElementSummaryProvider {
        private const string LocationTemplate = @"SharePointRoot\{0}";
        
        private TemplatesTemplateConfiguration[] configurationField;
        
        private string nameField;
        
        private string idField;
        
        private string setupPathField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Configuration")]
        public TemplatesTemplateConfiguration[] Configuration {
            get {
                return this.configurationField;
            }
            set {
                this.configurationField = value;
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
        public string ID {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string SetupPath {
            get {
                return this.setupPathField;
            }
            set {
                this.setupPathField = value;
            }
        }
        
        public string GetFileLocation() {
            return this.Parent.GetFileLocation();
        }
        
        public IFileDefinition GetFileDefinition() {
            return this.Parent.GetFileDefinition();
        }
        
        public TemplatesTemplate() {
            this.ManifestFile = string.Empty;
            this.ManifestLocation = string.Empty;
            this.FolderName = string.Empty;
        }
        
        public string ReadableElementName {
            get {
                return this.Name;
            }
        }
        
        public ElementSummary GetSummary(string affectedProperty, bool withLineInfo = true) {
            return new ElementSummary(new ElementSummaryData(this.ParentPackage) {
                        Name = this.Name, 
                        WspRelativeFileName = base.Parent.Location, 
                        WspRelativeSourceCodeFilename = this.ManifestFile.Substring(this.ParentApplication.AnalysisLocation.Length + 1), 
                        HiveRelativeFileName = string.Format(LocationTemplate, base.Parent.Location), 
                        Target = affectedProperty,
                        TempFileName = this.ManifestFile
                   });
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
                    this.Configuration.Each(ad => ad.BuildUp(this, serviceProvider));
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string UniqueIdentifier {
            get {
                return DependencyHelper.MakeSafeUniqueIdentifier(this, this.ID, this.Name, this.SetupPath);
            }
        }

        

        public bool IsSameId(string id)
        {


            return false;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public Dictionary<string, string> DisplayProperties {
            get {
                return new Dictionary<string, string> {
                    { "Name", this.Name },
                    { "ID", this.ID.ToString()},
                    { "SetupPath", this.SetupPath },};
            }
        }
    }
}
