namespace OBNOZO.Sdk.Model.Apps {
    using System.Xml.Serialization;
    using OBNOZO.Sdk.SPAddins;
    using OBNOZO.Sdk.Dependencies;
    using System.Collections.Generic;
    using System;
    using System.IO;
    using OBNOZO.Sdk.Engine;
    using OBNOZO.Sdk.Utilities;
    using OBNOZO.Sdk.SPAddins.PackageExplorer;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.CategoryAttribute("Feature Elements")]
    [XPath("/Feature/ElementManifests/Items", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPath("/Feature/UpgradeActions/VersionRange/ApplyElementManifests/ElementFile", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPath("/Feature/UpgradeActions/VersionRange/ApplyElementManifests/Items", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPath("/Feature/ElementManifests/ElementManifest", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.DependencyInformation(CanContainElements=true, OmitElementInTree=true)]
    [SchemaUrl("http://msdn.microsoft.com/en-us/library/ms453427.aspx")]
    [XPath("/Feature/UpgradeActions/ApplyElementManifests/ElementManifest", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPath("/Feature/ElementManifests/ElementFile", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPath("/Feature/UpgradeActions/VersionRange/ApplyElementManifests/ElementManifest", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sharepoint/AppWeb")]
    [XPath("/Feature/UpgradeActions/ApplyElementManifests/ElementFile", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPath("/Feature/UpgradeActions/ApplyElementManifests/Items", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [SchemaUrl("http://msdn.microsoft.com/en-us/library/jj997176.aspx", Title="ElementFile element (ElementManifestReferences complexType) (AppHostWebFeatures)")]
    [SchemaUrl("http://msdn.microsoft.com/en-us/library/jj997112.aspx", Title="ElementManifest element (ElementManifestReferences complexType) (AppHostWebFeatures)")]
    public partial class AppWebElementManifestReference : ChildItem<AppWebFeatureDefinition>, IDependencyInformationProvider, IElementSummaryProvider {
        
        private string locationField;

        private AppWebItemsChoiceType itemsChoiceTypeField;

        private string elementFileField;
        
        private string elementFileNameField;

        private WebPartFile[] webPartsField;
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Location {
            get {
                return this.locationField;
            }
            set {
                this.locationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public AppWebItemsChoiceType ItemsChoiceType {
            get {
                return this.itemsChoiceTypeField;
            }
        }

        internal void SetItemsChoiceType(AppWebItemsChoiceType value) {
            this.itemsChoiceTypeField = value;
        }

        public AppWebElementDefinitionCollection ElementDefinitions { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string ElementFile {
            get {
                return this.elementFileField;
            }
        }

        private void SetElementFile(string value) {
            this.elementFileField = value;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string ElementFileName {
            get {
                return this.elementFileNameField;
            }
        }

        private void SetElementFileName(string value) {
            this.elementFileNameField = value;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string HiveRelativeFileName { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public WebPartFile[] WebParts {
            get {
                return this.webPartsField;
            }
        }

        private void SetWebPart(WebPartFile[] value) {
            this.webPartsField = value;
        }

        public ElementSummary GetSummary(string affectedProperty, bool withLineInfo = true) {
            string xPathExpression = IsElementFile ? "/x:Elements/x:Module[@Url='{0}']" : "/x:Elements[Module/@Url='{0}']";
            var summaryData = new ElementSummaryData(ParentPackage) {
                Name = ElementFileName,
                WspRelativeFileName = ElementFileName,
                WspRelativeSourceCodeFilename = Parent.ManifestFile.Substring(ParentApplication.AnalysisLocation.Length + 1),
                HiveRelativeFileName = HiveRelativeFileName,
                LineInfo = withLineInfo
                    ? OBNOZO.Sdk.Engine.Location.Find(Parent.ManifestFile, String.Format(xPathExpression, Location), null, null)
                    : new NulloXmlElementInfo(),
                TempFileName = ElementFile,
                SourceCodeLocation = Parent.ManifestFile
            };
            return new ElementSummary(summaryData);
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public Dictionary<string, string> DisplayProperties {
            get { return new Dictionary<string, string>(); }
        }

        public bool IsElementFile {
            get {
                return ItemsChoiceType == AppWebItemsChoiceType.ElementManifest ? false : true;
            }
        }

        protected override void OnBuildUp(System.IServiceProvider serviceProvider) {
            SetElementFileName(Path.Combine(Parent.FeatureName, Location).Replace('/', '\\'));
            SetElementFile(Path.Combine(Parent.ManifestLocation, Location).Replace('/', '\\').Replace('\\', Path.DirectorySeparatorChar));
            HiveRelativeFileName = string.Format("%FEATUREDIR%{0}", ElementFileName);
            if (!IsElementFile) {
                var fileSystemService = serviceProvider.GetService<IFileSystemServices>();
                var deserializer = serviceProvider.GetService<IDeserializer>();


                var option = fileSystemService.IfFileExistsDo(this,
                    this.ParentApplication,
                    ElementFile,
                    deserializer.Deserialize<AppWebElementDefinitionCollection>);

                if (option.IsSome) {
                    ElementDefinitions = option.Value;
                    ElementDefinitions.BuildUp(this, serviceProvider);
                }
            } else {
                try {
                    var fileSystemService = serviceProvider.GetService<IFileSystemServices>();
                    var deserializer = serviceProvider.GetService<IDeserializer>();
                    if (ElementFile.ToLower().EndsWith(".webpart") || ElementFile.ToLower().EndsWith(".dwp")) {
                        SetWebPart(WebPartFile.DeserializeWebParts(fileSystemService, deserializer, ElementFile));
                    }
                } catch (System.Xml.XmlException ex){
                    ParentApplication.AddSchemaError(this, "Unable to deserialize " + System.IO.Path.GetFileName(ElementFile) + " file specified within feature " + this.Parent.FeatureName + ". Reason: " + ex.Message, ex.LineNumber, ex.LinePosition, ElementFile);
                } catch (Exception ex) {
                    ParentApplication.AddSchemaError(this, "Unable to deserialize " + System.IO.Path.GetFileName(ElementFile) + " file specified within feature " + this.Parent.FeatureName + ". Reason: " + ex.Message, 0, 0, ElementFile);
                }
            }
        }

        #region Implementation of IDependencyInformationProvider
        public string UniqueIdentifier {
            get {
                return DependencyHelper.MakeSafeUniqueIdentifier(this, Parent.FeatureName, Parent.Id, ElementFileName);
            }
        }
        public string ReadableElementName {
            get { return Location; }
        }
        public bool IsSameId(string id) {
            return false;
        }
        #endregion

    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [XPath("/Feature/ElementManifests", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XPath("/Feature/UpgradeActions/ApplyElementManifests", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [SchemaUrl("http://msdn.microsoft.com/en-us/library/jj997100.aspx", Title="ApplyElementManifests element (UpgradeActionsGroup group) (AppHostWebFeatures)")]
    [SchemaUrl("http://msdn.microsoft.com/en-us/library/jj997135.aspx", Title="ElementManifests element (FeatureDefinition complexType) (AppHostWebFeatures)")]
    [XPath("/Feature/UpgradeActions/VersionRange/ApplyElementManifests", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sharepoint/AppWeb")]
    public partial class AppWebElementManifestReferences {
        
        private AppWebElementManifestReference[] itemsField;
        
        private AppWebItemsChoiceType[] itemsElementNameField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ElementFile", typeof(AppWebElementManifestReference))]
        [System.Xml.Serialization.XmlElementAttribute("ElementManifest", typeof(AppWebElementManifestReference))]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemsElementName")]
        public AppWebElementManifestReference[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ItemsElementName")]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [DoNotIterateAttribute()]
        public AppWebItemsChoiceType[] ItemsElementName {
            get {
                return this.itemsElementNameField;
            }
            set {
                this.itemsElementNameField = value;
            }
        }
    }
}
