namespace OBNOZO.Sdk.Model
{
    using System.CodeDom.Compiler;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics;
    using System;
    using System.IO;
    using System.Xml;
    using System.Xml.Serialization;
    using Dependencies;
    using Engine;
    using Helpers;
    using Utilities;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://schemas.microsoft.com/sharepoint/")]
    [XPath("/Feature/ElementManifests/ElementFile", Namespace = "http://schemas.microsoft.com/sharepoint/")]
    [XPath("/Feature/ElementManifests/ElementManifest", Namespace = "http://schemas.microsoft.com/sharepoint/")]
    [XPath("/Feature/ElementManifests/Items", Namespace = "http://schemas.microsoft.com/sharepoint/")]
    [XPath("/Feature/UpgradeActions/ApplyElementManifests/ElementFile", Namespace = "http://schemas.microsoft.com/sharepoint/")]
    [XPath("/Feature/UpgradeActions/ApplyElementManifests/ElementManifest", Namespace = "http://schemas.microsoft.com/sharepoint/")]
    [XPath("/Feature/UpgradeActions/ApplyElementManifests/Items", Namespace = "http://schemas.microsoft.com/sharepoint/")]
    [XPath("/Feature/UpgradeActions/VersionRange/ApplyElementManifests/ElementFile", Namespace = "http://schemas.microsoft.com/sharepoint/")]
    [XPath("/Feature/UpgradeActions/VersionRange/ApplyElementManifests/ElementManifest", Namespace = "http://schemas.microsoft.com/sharepoint/")]
    [XPath("/Feature/UpgradeActions/VersionRange/ApplyElementManifests/Items", Namespace = "http://schemas.microsoft.com/sharepoint/")]
    [SchemaUrl("http://msdn.microsoft.com/en-us/library/ms416158.aspx", Title = "ElementFile Element (Feature)")]
    [SchemaUrl("http://msdn.microsoft.com/en-us/library/ms453427.aspx", Title = "ElementManifest Element (Feature)")]
    [SchemaUrl("http://msdn.microsoft.com/en-us/library/ms453427.aspx")]
    [Category("Feature Elements")]
    [OBNOZO.Sdk.DependencyInformation(CanContainElements = true, OmitElementInTree = true)]
    public class ElementManifestReference : ChildItem<FeatureDefinition>, IElementSummaryProvider, IDependencyInformationProvider {
        private const string HiveTemplate = @"SharePointRoot\TEMPLATE\FEATURES\{0}";

        private const string xPathExpressionElementFile = "/ns:Feature/ns:ElementManifests/ns:ElementFile[@Location='{0}']";

        private const string xPathExpressionElementManifest =
            "/ns:Feature/ns:ElementManifests/ns:ElementManifest[@Location='{0}']";

        private string locationField;

        [XmlIgnore]
        public ItemsChoiceType5 ItemsChoiceType {
            get;
            internal set;
        }

        public ElementDefinitionCollection ElementDefinitions {
            get;
            set;
        }

        [XmlIgnore]
        public string ElementFile {
            get;
            private set;
        }

        [XmlIgnore]
        public string ElementFileName {
            get;
            private set;
        }

        [XmlIgnore]
        public string HiveRelativeFileName {
            get;
            set;
        }

        [XmlIgnore]
        public WebPartFile[] WebParts {
            get;
            private set;
        }

        #region IElementSummaryProvider Members

        public ElementSummary GetSummary(string affectedProperty, bool withLineInfo = true) {
            var xPathExpression = this.IsElementFile ? ElementManifestReference.xPathExpressionElementFile : ElementManifestReference.xPathExpressionElementManifest;

            var data = new ElementSummaryData(ParentPackage) {
                                                                 Name = ElementFileName,
                                                                 WspRelativeFileName = ElementFileName,
                                                                 WspRelativeSourceCodeFilename =
                                                                     Parent.ManifestFile.Substring(
                                                                         ParentApplication.AnalysisLocation.Length + 1),
                                                                 HiveRelativeFileName = HiveRelativeFileName,
                                                                 LineInfo =
                                                                     withLineInfo
                                                                         ? OBNOZO.Sdk.Engine.Location.Find(Parent.ManifestFile,
                                                                                         string.Format(
                                                                                             xPathExpression, Location))
                                                                         : new NulloXmlElementInfo(),
                                                                 TempFileName = ElementFile,
                                                                 SourceCodeLocation = Parent.ManifestFile
                                                             };

            return new ElementSummary(data);
        }

        #endregion


        #region IDependencyInformationProvider Members

        [XmlIgnore]
        public Dictionary<string, string> DisplayProperties {
            get {
                return new Dictionary<string, string>();
            }
        }

        #endregion


        public bool IsElementFile {
            get {
                if (ItemsChoiceType == ItemsChoiceType5.ElementManifest) {
                    return false;
                }

                return true;
            }
        }

        protected override void OnBuildUp(IServiceProvider serviceProvider) {
            this.ElementFileName = Path.Combine(Parent.FeatureName, this.Location).Replace("/", "\\");
            this.ElementFile = Path.Combine(Parent.ManifestLocation, this.Location).Replace("/", "\\");
            this.HiveRelativeFileName = string.Format(HiveTemplate, ElementFileName);
            if (!this.IsElementFile) {
                var vfs = serviceProvider.GetService<IFileSystemServices>();
                var deserializer = serviceProvider.GetService<IDeserializer>();
                var result = vfs.IfFileExistsDo(this, ParentApplication, this.ElementFile,
                                                deserializer.Deserialize<ElementDefinitionCollection>);

                if (result.IsSome) {
                    this.ElementDefinitions = result.Value;
                    this.ElementDefinitions.BuildUp(this, serviceProvider);
                }
            }
            else {
                try {
                    var fileSystemServices = serviceProvider.GetService<IFileSystemServices>();
                    var deserializer = serviceProvider.GetService<IDeserializer>();

                    if ((this.ElementFile.ToLower().EndsWith(".dwp")) ||
                        (this.ElementFile.ToLower().EndsWith(".webpart"))) {
                        this.WebParts = WebPartFile.DeserializeWebParts(fileSystemServices, deserializer,
                                                                        this.ElementFile);
                        this.WebParts.Each(ad => ad.BuildUp(this, serviceProvider));
                    }

                }
                catch (XmlException ex) {
                    this.ParentApplication.AddSchemaError(this,
                                                         "Could not load webpart file " +
                                                         Path.GetFileName(this.ElementFile) +
                                                         " in Feature " + Parent.FeatureName + ": " + ex.Message,
                                                         ex.LineNumber,
                                                         ex.LinePosition, this.ElementFile);
                }
                catch (Exception ex) {
                    ParentApplication.AddSchemaError(this,
                                                    "Could not load webpart file " +
                                                    Path.GetFileName(this.ElementFile) +
                                                    " in Feature " + Parent.FeatureName + ": " + ex.Message, 0, 0, ElementFile);
                }
            }
        }

        #region IDependencyInformationProvider Members

        public string UniqueIdentifier {
            get {
                return DependencyHelper.MakeSafeUniqueIdentifier(this,
                                                                 Parent.UniqueIdentifier,
                                                                 ElementFileName);
            }
        }

        public string ReadableElementName {
            get {
                return Location;
            }
        }

        public bool IsSameId(string id) {
            return false;
        }

        #endregion

        /// <remarks/>
        [XmlAttributeAttribute()]
        public string Location {
            get {
                return this.locationField;
            }
            set {
                this.locationField = value;
            }
        }
    }
}
