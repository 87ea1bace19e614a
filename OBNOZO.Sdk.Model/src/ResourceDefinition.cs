/*
 * A Resource entry of a solution manifest: a file deployed into a feature folder, e.g.
 * MyFeature\Resources.de-DE.resx. An id matches the location, ignoring case.
 */
namespace OBNOZO.Sdk.Model
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Xml.Serialization;
    using OBNOZO.Sdk.Dependencies;
    using OBNOZO.Sdk.Engine;
    using OBNOZO.Sdk.Utilities;
    using Path = System.IO.Path;

    [Serializable]
    [DesignerCategory("code")]
    [System.CodeDom.Compiler.GeneratedCode("OBNOZO.XsdGenerator", "1.0.0.0")]
    [XPath("/Solution/Resources/Resource", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [Category("Resources")]
    [Description("Resource")]
    [XmlType(Namespace="http://schemas.microsoft.com/sharepoint/")]
    public class ResourceDefinition : ChildItem<SolutionDefinition>, IElementSummaryProvider, IDependencyInformationProvider
    {
        private const string XPathTemplate = "/ns:Solution/ns:Resources/ns:Resource[@Location='{0}']";

        public ResourceDefinition()
        {
            this.ManifestFile = string.Empty;
        }

        [XmlAttribute]
        public string Location { get; set; }

        /// <summary>
        /// The extracted file; set in OnBuildUp.
        /// </summary>
        [XmlIgnore]
        public string ManifestFile { get; private set; }

        protected override void OnBuildUp(IServiceProvider serviceProvider)
        {
            this.ManifestFile = Path.Combine(this.Parent.Location, this.Location);
        }

        public ElementSummary GetSummary(string affectedProperty, bool withLineInfo = true)
        {
            return new ElementSummary(new ElementSummaryData(this.ParentPackage)
            {
                Name = this.ReadableElementName,
                WspRelativeFileName = this.Location,
                WspRelativeSourceCodeFilename = this.Parent.ManifestFile.Substring(this.ParentApplication.AnalysisLocation.Length + 1),
                HiveRelativeFileName = @"SharePointRoot\TEMPLATE\FEATURES\" + this.Location,
                SourceCodeLocation = this.Parent.ManifestFile,
                Target = affectedProperty,
                LineInfo = withLineInfo ? Engine.Location.Find(this.Parent.ManifestFile, string.Format(XPathTemplate, this.Location), affectedProperty, null) : new NulloXmlElementInfo(),
                TempFileName = this.ManifestFile
            });
        }

        [XmlIgnore]
        [DoNotIterate]
        public Dictionary<string, string> DisplayProperties
        {
            get { return new Dictionary<string, string> { { "Location", this.Location } }; }
        }

        public string UniqueIdentifier
        {
            get { return DependencyHelper.MakeSafeUniqueIdentifier(this, this.Parent.UniqueIdentifier, this.Location); }
        }

        public string ReadableElementName
        {
            get { return this.Location; }
        }

        public bool IsSameId(string id)
        {
            return string.Equals(this.Location, id, StringComparison.InvariantCultureIgnoreCase);
        }
    }
}
