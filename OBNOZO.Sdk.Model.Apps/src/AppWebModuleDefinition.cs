namespace OBNOZO.Sdk.Model.Apps {
    using System;
    using System.Xml.Serialization;
    using System.Collections.Generic;
    using OBNOZO.Sdk.Model.Apps;
    using System.IO;
    using OBNOZO.Sdk.Utilities;
    using OBNOZO.Sdk.Model;
    using OBNOZO.Sdk.Engine;
    using OBNOZO.Sdk.Model.Extensions;
    using OBNOZO.Sdk.Dependencies;
    
    
    /// <remarks/>
    [SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/ms434127.aspx", Title="Module Element (Module)")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThrough()]
    [XPathAttribute("/Project/Configurations/Configuration/Modules/Module", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPathAttribute("/Project/Modules/Module", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPathAttribute("/Elements/Module", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [DependencyInformation(CanContainElements=true)]
    [System.ComponentModel.CategoryAttribute("Modules")]
    [System.ComponentModel.DescriptionAttribute("Module")]
    [XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sharepoint/AppWeb")]
    [SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/ms434127.aspx")]
    [SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/ms460356.aspx", Title="Module Element (Site)")]
    public class AppWebModuleDefinition : ChildItem<object>, IDependencyInformationProvider, IElementSummaryProvider, IModuleDefinition {
        
        private AppWebFileDefinition[] fileField;
        
        private string[] textField;
        
        private string urlField;
        
        private AppWebTRUEFALSE rootWebOnlyField;
        
        private bool rootWebOnlyFieldSpecified;
        
        private string pathField;
        
        private string nameField;
        
        private int listField;
        
        private bool listFieldSpecified;
        
        private string includeFoldersField;

        private string setupPathField;

        private string hyperlinkBaseUrlField;
        
        
        /// <remarks/>
        [XmlElement("File")]
        public AppWebFileDefinition[] File {
            get {
                return this.fileField;
            }
            set {
                this.fileField = value;
            }
        }
        
        /// <remarks/>
        [XmlText()]
         public string[] Text {
            get {
                return this.textField;
            }
            set {
                this.textField = value;
            }
        }
        
        /// <remarks/>
        [XmlAttribute()]
         public string Url {
            get {
                return this.urlField;
            }
            set {
                this.urlField = value;
            }
        }
        
        /// <remarks/>
        [XmlAttribute()]
         public AppWebTRUEFALSE RootWebOnly {
            get {
                return this.rootWebOnlyField;
            }
            set {
                this.rootWebOnlyField = value;
            }
        }
        
        /// <remarks/>
        [XmlIgnore()]
        public bool RootWebOnlySpecified {
            get {
                return this.rootWebOnlyFieldSpecified;
            }
            set {
                this.rootWebOnlyFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [XmlAttribute()]
         public string Path {
            get {
                return this.pathField;
            }
            set {
                this.pathField = value;
            }
        }
        
        /// <remarks/>
        [XmlAttribute()]
         public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        /// <remarks/>
        [XmlAttribute()]
         public int List {
            get {
                return this.listField;
            }
            set {
                this.listField = value;
            }
        }
        
        /// <remarks/>
        [XmlIgnore()]
        public bool ListSpecified {
            get {
                return this.listFieldSpecified;
            }
            set {
                this.listFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [XmlAttribute()]
         public string IncludeFolders {
            get {
                return this.includeFoldersField;
            }
            set {
                this.includeFoldersField = value;
            }
        }

        /// <remarks/>
        [XmlAttribute()]
         public string SetupPath {
            get {
                return this.setupPathField;
            }
            set {
                this.setupPathField = value;
            }
        }
        
        /// <remarks/>
        [XmlAttribute()]
         public string HyperlinkBaseUrl {
            get {
                return this.hyperlinkBaseUrlField;
            }
            set {
                this.hyperlinkBaseUrlField = value;
            }
        }
        
        
        protected override void OnBuildUp(IServiceProvider serviceProvider) {
            base.OnBuildUp(serviceProvider);
            
            // if this file is decalred in features
            if (this.Parent is AppWebElementManifestReference) {
                ElementFileName = (this.Parent as AppWebElementManifestReference).ElementFileName;
                ElementFile = (this.Parent as AppWebElementManifestReference).ElementFile;
                XPathTemplate = aa.iy(-2119109013);
            }
            else if (this.Parent is AppWebConfigurationDefinition) {
                ElementFileName = ((this.Parent as AppWebConfigurationDefinition).ManifestFile);
                ElementFile = ((this.Parent as AppWebConfigurationDefinition).ManifestLocation);
                XPathTemplate = aa.iy(-2119108931) + (this.Parent as AppWebConfigurationDefinition).ID + aa.iy(-2119108874);
            }

            File.Each(fdef => fdef.BuildUp(this, serviceProvider));
        }

        private string XPathTemplate = aa.iy(-2119109013);
        [System.Xml.Serialization.XmlIgnore]
        public Dictionary<string, string> DisplayProperties {
            get {
                return new Dictionary<string, string>() {
                    { aa.iy(-2119107598), Name }, 
                    { aa.iy(-2119107191), Path }, 
                    { aa.iy(-2119108840), Url }, 
                    { aa.iy(-2119109349), RootWebOnly.ToString() }
                };
            }
        }

        [XmlIgnore()]
        public String ElementFile { get; set; }

        [XmlIgnore()]
        public String ElementFileName { get; set; }

        public ElementSummary GetSummary(string affectedProperty, bool withLineInfo = true) {
            if (this.Parent is AppWebElementManifestReference) {
                var elementManifestReference = (this.Parent as AppWebElementManifestReference);

                var esd = new ElementSummaryData(ParentPackage) {
                    Name = this.Name,
                    WspRelativeFileName = elementManifestReference.ElementFileName,
                    WspRelativeSourceCodeFilename = elementManifestReference.ElementFile.Substring(base.ParentApplication.AnalysisLocation.Length + 1),
                    HiveRelativeFileName = elementManifestReference.HiveRelativeFileName,
                    LineInfo = withLineInfo ? Location.Find(elementManifestReference.ElementFile, string.Format(XPathTemplate, Name), affectedProperty) : new NulloXmlElementInfo()
                };
                esd.TempFileName = elementManifestReference.ElementFile;
                return new ElementSummary(esd);
            }

            var baseElement = this.Parent.GetSummary(affectedProperty, withLineInfo);
            var lineInfo = withLineInfo ? Location.Find(baseElement.TempFileName, string.Format(XPathTemplate, Name), affectedProperty) : new NulloXmlElementInfo();
            baseElement.LineNumber = lineInfo.LineNumber;
            baseElement.LinePosition = lineInfo.LinePosition;
            
            return baseElement;
        }


        public string UniqueIdentifier {
            get {
                var baseUid = string.Empty;
                if (this.Parent is AppWebElementManifestReference) {
                    baseUid = (this.Parent as AppWebElementManifestReference).UniqueIdentifier;
                }
                return DependencyHelper.MakeSafeUniqueIdentifier(this, baseUid, Name);
            }
        }

        public string ReadableElementName {
            get { return this.Name; }
        }

        public bool IsSameId(string id) {
            return false;
        }
    }
}
