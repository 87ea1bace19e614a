/*
 * A RootFile entry of a solution manifest: a file deployed relative to the SharePoint root
 * folder, e.g. Resources\core.resx or TEMPLATE\LAYOUTS\My\page.aspx. An id matches when the
 * location starts with it, so "Resources\core" finds every language file of core.resx.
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
    [XPath("/Solution/RootFiles/RootFile", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [Category("RootFiles")]
    [Description("RootFile")]
    [XmlType(Namespace="http://schemas.microsoft.com/sharepoint/")]
    public class RootFileReference : ChildItem<SolutionDefinition>, IElementSummaryProvider, IDependencyInformationProvider
    {
        private const string XPathTemplate = "/ns:Solution/ns:RootFiles/ns:RootFile[@Location='{0}']";

        public RootFileReference()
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
                HiveRelativeFileName = @"SharePointRoot\" + this.Location,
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
            return !string.IsNullOrEmpty(id) && this.Location.StartsWith(id, StringComparison.InvariantCultureIgnoreCase);
        }
    }
}
