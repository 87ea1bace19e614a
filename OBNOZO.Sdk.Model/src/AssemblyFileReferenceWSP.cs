/*
 * An Assembly entry of a solution manifest. Its Location is relative to the extracted package, so
 * after build-up ManifestFile is the extracted assembly file; the summary hands that file on as
 * TempFileName, and the engine loads it as an assembly model into Models. An id matches the
 * location or, through the loaded assembly model, the assembly's full name.
 */
namespace OBNOZO.Sdk.Model
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Xml.Serialization;
    using OBNOZO.Sdk.Dependencies;
    using OBNOZO.Sdk.Engine;
    using OBNOZO.Sdk.Utilities;
    using Path = System.IO.Path;

    [Serializable]
    [DesignerCategory("code")]
    [System.CodeDom.Compiler.GeneratedCode("OBNOZO.XsdGenerator", "1.0.0.0")]
    [XPath("/Solution/Assemblies/Assembly", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [Category("Assemblies")]
    [Description("Assembly")]
    [XmlType(Namespace="http://schemas.microsoft.com/sharepoint/")]
    public class AssemblyFileReferenceWSP : ChildItem<SolutionDefinition>, IElementSummaryProvider, IDependencyInformationProvider
    {
        private const string XPathTemplate = "/ns:Solution/ns:Assemblies/ns:Assembly[@Location='{0}']";

        public AssemblyFileReferenceWSP()
        {
            this.ManifestFile = string.Empty;
        }

        [XmlArrayItem("SafeControl", IsNullable=false)]
        public SafeControlDefinition[] SafeControls { get; set; }

        [XmlArrayItem("ClassResource", IsNullable=false)]
        public ClassResourceDefinition[] ClassResources { get; set; }

        [XmlArrayItem("BindingRedirect", IsNullable=false)]
        public BindingRedirectDefinition[] BindingRedirects { get; set; }

        [XmlAttribute]
        public string Location { get; set; }

        [XmlAttribute]
        public SolutionDeploymentTargetType DeploymentTarget { get; set; }

        [XmlIgnore]
        public bool DeploymentTargetSpecified { get; set; }

        /// <summary>
        /// The extracted assembly file; set in OnBuildUp.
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
                HiveRelativeFileName = this.DeploymentTarget == SolutionDeploymentTargetType.WebApplication ? @"bin\" + this.ReadableElementName : @"GAC\" + this.ReadableElementName,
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
            get { return new Dictionary<string, string> { { "Location", this.Location }, { "DeploymentTarget", this.DeploymentTarget.ToString() } }; }
        }

        public string UniqueIdentifier
        {
            get { return DependencyHelper.MakeSafeUniqueIdentifier(this, this.Parent.UniqueIdentifier, this.Location); }
        }

        /// <summary>
        /// The file name of the assembly, e.g. My.Assembly.dll for Location bin\My.Assembly.dll.
        /// </summary>
        public string ReadableElementName
        {
            get { return this.Location.Substring(this.Location.LastIndexOf('\\') + 1); }
        }

        public bool IsSameId(string id)
        {
            return string.Equals(this.Location, id, StringComparison.InvariantCultureIgnoreCase)
                || this.Models.OfType<IDependencyInformationProvider>().Any(model => model.IsSameId(id));
        }
    }
}
