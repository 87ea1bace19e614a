namespace OBNOZO.Sdk.Model
{
    using System;
    using System.Xml;
    using System.Collections.Generic;
    using OBNOZO.Sdk.Utilities;
    using OBNOZO.Sdk.Dependencies;
    using OBNOZO.Sdk.Model.Extensions;

    [Serializable]
    [System.ComponentModel.Category("Modules")]
    [System.ComponentModel.Description("Module")]
    [OBNOZO.Sdk.DependencyInformation(CanContainElements = true)]
    [OBNOZO.Sdk.SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/ms434127.aspx")]
    [System.CodeDom.Compiler.GeneratedCode("OBNOZO.XsdGenerator", "1.0.0.0")]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlType(Namespace = "http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPathAttribute("/Elements/Module", Namespace = "http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPathAttribute("/Project/Configurations/Configuration/Modules/Module", Namespace = "http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.XPathAttribute("/Project/Modules/Module", Namespace = "http://schemas.microsoft.com/sharepoint/")]
    [OBNOZO.Sdk.SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/ms460356.aspx", Title = "Module Element (Site)")]
    [OBNOZO.Sdk.SchemaUrlAttribute("http://msdn.microsoft.com/en-us/library/ms434127.aspx", Title = "Module Element (Module)")]
    public partial class ModuleDefinition : ChildItem<object>, IDependencyInformationProvider, IElementSummaryProvider, IModuleDefinition
    {
        private FileDefinition[] fileField;
        private string[] textField;
        private string urlField;
        private TRUEFALSE rootWebOnlyField;
        private bool rootWebOnlyFieldSpecified;
        private string pathField;
        private string nameField;
        private int listField;
        private bool listFieldSpecified;
        private string includeFoldersField;
        private string setupPathField;
        private string hyperlinkBaseUrlField;

        public ModuleDefinition()
        {
        }

        [System.Xml.Serialization.XmlIgnore]
        public string ElementFile { get; set; }

        [System.Xml.Serialization.XmlIgnore]
        public string ElementFileName { get; set; }

        public ElementSummary GetSummary(string affectedProperty, bool withLineInfo = true)
        {
            if (Parent is ElementManifestReference)
            {
                var elementReference = Parent as ElementManifestReference;

                var summaryData = new ElementSummaryData(ParentPackage)
                                      {
                                          Name = Name,
                                          WspRelativeFileName = elementReference.ElementFileName,
                                          WspRelativeSourceCodeFilename = elementReference.ElementFile.Substring(ParentApplication.AnalysisLocation.Length + 1),
                                          HiveRelativeFileName = elementReference.HiveRelativeFileName,
                                          LineInfo = withLineInfo ? Engine.Location.Find(elementReference.ElementFile, String.Format(XPathTemplate, Name), affectedProperty) : new Engine.NulloXmlElementInfo(),
                                          TempFileName = elementReference.ElementFile
                                      };

                return new ElementSummary(summaryData);
            }

            var summary = this.Parent.GetSummary(affectedProperty, withLineInfo);

            var lineInfo = withLineInfo
                ? Engine.Location.Find(summary.TempFileName, String.Format(XPathTemplate, Name), affectedProperty)
                : new Engine.NulloXmlElementInfo();

            summary.LineNumber = lineInfo.LineNumber;
            summary.LinePosition = lineInfo.LinePosition;

            return summary;
        }

        public string UniqueIdentifier
        {
            get
            {
                string parentId = "";
                if (Parent is ElementManifestReference)
                {
                    parentId = ((ElementManifestReference)Parent).Parent.UniqueIdentifier;
                }
                else if (Parent is SiteDefinition)
                {
                    parentId = ((SiteDefinition)Parent).UniqueIdentifier;
                }

                return DependencyHelper.MakeSafeUniqueIdentifier(this, parentId, this.Name);
            }

        }

        public string ReadableElementName
        {
            get { return this.Name; }
        }


        public bool IsSameId(string id)
        {
            return false;
        }
        private string XPathTemplate = "/ns:Elements/ns:Module[@Name='{0}']";

        protected override void OnBuildUp(IServiceProvider serviceProvider)
        {
            base.OnBuildUp(serviceProvider);

            if (Parent is ElementManifestReference)
            {
                this.ElementFileName = ((ElementManifestReference)Parent).ElementFileName;
                this.ElementFile = ((ElementManifestReference)Parent).ElementFile;

                this.XPathTemplate = "/ns:Elements/ns:Module[@Name='{0}']";
            }
            else if (Parent is SiteDefinition)
            {
                this.ElementFileName = ((SiteDefinition)Parent).ManifestFile;
                this.ElementFile = ((SiteDefinition)Parent).ManifestLocation;

                this.XPathTemplate = "/ns:Project/ns:Modules/ns:Module[@Name='{0}']";
            }
            else if (Parent is ConfigurationDefinition)
            {
                this.ElementFileName = ((ConfigurationDefinition)Parent).ManifestFile;
                this.ElementFile = ((ConfigurationDefinition)Parent).ManifestLocation;

                this.XPathTemplate = "/ns:Project/ns:Configurations/ns:Configuration[@ID='" 
                    + ((ConfigurationDefinition)Parent).ID 
                    + "']/ns:Modules/ns:Module[@Name='{0}']";
            }

            File.Each(file => file.BuildUp(this, serviceProvider));
        }

        [System.Xml.Serialization.XmlIgnore]
        public Dictionary<string,string> DisplayProperties
        {
            get { return 
                new Dictionary<string,string>()
                { 
                  { "Name", this.Name },
                  { "Path", this.Path },
                  { "Url", this.Url },
                  { "RootWebOnly", this.RootWebOnly.ToString()}
                };
            }
        }

        [System.Xml.Serialization.XmlElement("File")]
        public FileDefinition[] File
        {
            get { return this.fileField; }
            set { this.fileField = value; }
        }

        [System.Xml.Serialization.XmlText]
        public string[] Text
        {
            get { return this.textField; }
            set { this.textField = value; }
        }

        [System.Xml.Serialization.XmlAttribute]
        public string Url
        {
            get { return this.urlField; }
            set { this.urlField = value; }
        }

        [System.Xml.Serialization.XmlAttribute]
        public TRUEFALSE RootWebOnly
        {
            get { return this.rootWebOnlyField; }
            set { this.rootWebOnlyField = value; }
        }

        [System.Xml.Serialization.XmlIgnore]
        public bool RootWebOnlySpecified
        {
            get { return this.rootWebOnlyFieldSpecified; }
            set { this.rootWebOnlyFieldSpecified = value; }
        }

        [System.Xml.Serialization.XmlAttribute]
        public string Path
        {
            get { return this.pathField; }
            set { this.pathField = value; }
        }

        [System.Xml.Serialization.XmlAttribute]
        public string Name
        {
            get { return this.nameField; }
            set { this.nameField = value; }
        }

        [System.Xml.Serialization.XmlAttribute]
        public int List
        {
            get { return this.listField; }
            set { this.listField = value; }
        }

        [System.Xml.Serialization.XmlIgnore]
        public bool ListSpecified
        {
            get { return this.listFieldSpecified; }
            set { this.listFieldSpecified = value; }
        }

        [System.Xml.Serialization.XmlAttribute]
        public string IncludeFolders
        {
            get { return this.includeFoldersField; }
            set { this.includeFoldersField = value; }
        }

        [System.Xml.Serialization.XmlAttribute]
        public string SetupPath
        {
            get { return this.setupPathField; }
            set { this.setupPathField = value; }
        }

        [System.Xml.Serialization.XmlAttribute]
        public string HyperlinkBaseUrl
        {
            get { return this.hyperlinkBaseUrlField; }
            set { this.hyperlinkBaseUrlField = value; }
        }
    }
}
