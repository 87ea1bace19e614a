/*
 * Models a solution package manifest and connects it to the rest of the analysis model.
 * XmlSerializer fills the arrays and attributes from the manifest's Solution element. OnBuildUp
 * then does the rest: it needs Location to be set first, derives the manifest path, builds up
 * every child reference with this object as parent, turns onet.xml template files into site
 * definition entries, and computes TargetSharePointVersion. GetSummary and InternalResourceFiles
 * read state that build-up and the parent application provide, so they are meant to be used after
 * it. Name comes from the package folder, not from the XML.
 */
namespace OBNOZO.Sdk.Model
{
    using OBNOZO.Sdk;
    using OBNOZO.Sdk.Dependencies;
    using OBNOZO.Sdk.Engine;
    using OBNOZO.Sdk.Helpers;
    using OBNOZO.Sdk.Model.Extensions;
    using OBNOZO.Sdk.Utilities;
    using System;
    using System.Collections.Generic;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.IO;
    using System.Linq;
    using System.Xml;
    using System.Xml.Serialization;

    [SchemaUrl("http://msdn.microsoft.com/en-us/library/ms412929.aspx", Title="Solution Element (Solution)"), DependencyInformation(CanContainElements=true), DebuggerStepThrough, Description("Solution"), SchemaUrl("http://msdn.microsoft.com/en-us/library/ms412929.aspx"), GeneratedCode("OBNOZO.XsdGenerator", "1.0.0.0"), Category("Solutions"), DesignerCategory("code"), Serializable, XPath("/Solution", Namespace="http://schemas.microsoft.com/sharepoint/")]
    [XmlType(Namespace="http://schemas.microsoft.com/sharepoint/"), XmlRoot("Solution", IsNullable=false, Namespace="http://schemas.microsoft.com/sharepoint/")]
    public class SolutionDefinition : BaseSolutionDefinition, IElementSummaryProvider, IDependencyInformationProvider, IPackage, IResourceDictionaryProvider, IModel
    {
        /// <summary>
        /// Internal, unlike the other backing fields, so the feature manifest array can be reached
        /// from anywhere in this assembly as well as through FeatureManifests.
        /// </summary>
        internal FeatureManifestReference[] featureManifestsField;
        private SiteDefinitionManifestFileReference[] siteDefinitionManifestsField;
        private AssemblyFileReferenceWSP[] assembliesField;
        private TemplateFileReference[] templateFilesField;
        private RootFileReference[] rootFilesField;
        private ApplicationResourceFileDefinitions applicationResourceFilesField;
        private ResourceDefinition[] resourcesField;
        private DwpFileDefinition[] dwpFilesField;
        private PolicyItemDefinition[] codeAccessSecurityField;
        private SolutionDependencyManifestReference[] activationDependenciesField;
        private string solutionIdField;
        private string sharePointProductVersionField;
        private string titleField;
        private string descriptionField;
        private DeploymentServerTypeAttr deploymentServerTypeField;
        /// <summary>
        /// Each *FieldSpecified flag pairs with the value field above it. XmlSerializer sets it to
        /// true when the attribute is present and writes the attribute only while it is true, so a
        /// false flag means the enum value is just its default.
        /// </summary>
        private bool deploymentServerTypeFieldSpecified;
        private TRUEFALSE resetWebServerField;
        private bool resetWebServerFieldSpecified;
        private ResetWebServerModeOnUpgradeAttr resetWebServerModeOnUpgradeField;
        private bool resetWebServerModeOnUpgradeFieldSpecified;
        private const string XPathLocator = "/ns:Solution";
        /// <summary>
        /// Folder of the extracted package. Assigning it through Location also derives Name, and
        /// OnBuildUp combines it with manifest.xml.
        /// </summary>
        private string _location;
        /// <summary>
        /// Filled on the first read of InternalResourceFiles and never cleared afterwards.
        /// </summary>
        private List<InternalResourceFile> internalResourceFilesCache;

        public SolutionDefinition()
        {
            // Empty Name and version 12 are the values held until Location is assigned and
            // OnBuildUp recomputes the version.
            this.Name = string.Empty;
            this.TargetSharePointVersion = 12;
        }

        [XmlArray("Assemblies"), XmlArrayItem("Assembly", IsNullable=false)]
        public AssemblyFileReferenceWSP[] Assemblies
        {
            get
            {
                return this.assembliesField;
            }
            set
            {
                this.assembliesField = value;
            }
        }

        /// <summary>
        /// Builds the summary used to report on the manifest. With withLineInfo, the XPath locator
        /// searches ManifestFile for the Solution element, passing affectedProperty along.
        /// Otherwise a NulloXmlElementInfo is used and the file is not searched.
        /// </summary>
        public ElementSummary GetSummary(string affectedProperty, bool withLineInfo = true)
        {
            IXmlLineInfo lineInfo;
            if (withLineInfo)
            {
                lineInfo = OBNOZO.Sdk.Engine.Location.Find(this.ManifestFile, "/ns:Solution", affectedProperty, null);
            }
            else
            {
                IXmlLineInfo xmlLineInfo = new NulloXmlElementInfo();
                lineInfo = xmlLineInfo;
            }
            // ManifestFile, set in OnBuildUp, must start with AnalysisLocation plus one separator,
            // and the Substring drops both. For example, AnalysisLocation C:\scan and ManifestFile
            // C:\scan\WSP_Pkg\manifest.xml give WSP_Pkg\manifest.xml. A ManifestFile not longer
            // than AnalysisLocation makes Substring throw.
            return new ElementSummary(new ElementSummaryData(base.ParentPackage) { 
                Name = this.ReadableElementName,
                HiveRelativeFileName = "manifest.xml",
                WspRelativeFileName = "manifest.xml",
                WspRelativeSourceCodeFilename = this.ManifestFile.Substring(base.ParentApplication.AnalysisLocation.Length + 1),
                TempFileName = this.ManifestFile,
                LineInfo = lineInfo
            });
        }

        [XmlArrayItem("SiteDefinitionManifest", IsNullable=false)]
        public SiteDefinitionManifestFileReference[] SiteDefinitionManifests
        {
            get
            {
                return this.siteDefinitionManifestsField;
            }
            set
            {
                this.siteDefinitionManifestsField = value;
            }
        }

        [DoNotIterate, XmlIgnore]
        public Dictionary<string, string> DisplayProperties
        {
            get
            {
                // Builds a new dictionary on every read from the four manifest attributes; a value
                // is null where its attribute was absent.
                return new Dictionary<string, string> { { "ID", this.SolutionId }, { "Title", this.Title }, { "Description", this.Description }, { "SharePointVersion", this.SharePointProductVersion } };
            }
        }

        [XmlArrayItem("FeatureManifest", IsNullable=false)]
        public FeatureManifestReference[] FeatureManifests
        {
            get
            {
                return this.featureManifestsField;
            }
            set
            {
                this.featureManifestsField = value;
            }
        }

        [DoNotIterate, XmlIgnore]
        public System.Collections.Generic.IEnumerable<object> Enumerated { get; set; }

        /// <summary>
        /// One wrapper for each TRUEFALSE attribute of the objects of this solution, made at the end
        /// of build-up; the rules that judge Boolean attributes visit them.
        /// </summary>
        [XmlIgnore]
        public List<BooleanProperty> BooleanProperties { get; private set; }

        /// <summary>
        /// Order matters here. ManifestFile and ManifestLocation are set before any child is built
        /// up. ConvertSiteDefinitions follows the template-file build-up and reads those files'
        /// ManifestFile paths. The version check runs last because it inspects the
        /// FeatureDefinition of each feature manifest.
        /// </summary>
        protected override void OnBuildUp(IServiceProvider serviceProvider)
        {
            base.OnBuildUp(serviceProvider);
            // Throws if Location was never assigned, since Path.Combine rejects a null path.
            this.ManifestFile = Path.Combine(this._location, "manifest.xml");
            this.ManifestLocation = LongFilenameHelper.GetDirectoryName(this.ManifestFile);
            if (this.FeatureManifests != null)
            {
                this.FeatureManifests.Each<FeatureManifestReference>(fm => fm.BuildUp(this, serviceProvider));
            }
            if (this.Assemblies != null)
            {
                // More than four assemblies are built up concurrently with PLINQ, so
                // AssemblyFileReferenceWSP.BuildUp must cope with running in parallel and in any
                // order. Four or fewer run one after another.
                if (this.Assemblies.Count<AssemblyFileReferenceWSP>() > 4)
                {
                    this.Assemblies.AsParallel().ForAll(a => a.BuildUp(this, serviceProvider));
                }
                else
                {
                    this.Assemblies.Each<AssemblyFileReferenceWSP>(a => a.BuildUp(this, serviceProvider));
                }
            }
            this.SiteDefinitionManifests.Each<SiteDefinitionManifestFileReference>(sdm => sdm.BuildUp(this, serviceProvider));
            this.TemplateFiles.Each<TemplateFileReference>(tf => tf.BuildUp(this, serviceProvider));
            this.Resources.Each<ResourceDefinition>(r => r.BuildUp(this, serviceProvider));
            // Items is a mixed object array, and each pass picks one resource file type by runtime
            // type. All ApplicationResourceFileDefinition items are built up before any
            // App_GlobalResourceFileDefinition item, and items of other types are skipped.
            if ((this.ApplicationResourceFiles != null) && (this.ApplicationResourceFiles.Items != null))
            {
                this.ApplicationResourceFiles.Items.Where<object>(arf => arf is ApplicationResourceFileDefinition).Each<object>(arf => ((ApplicationResourceFileDefinition)arf).BuildUp(this, serviceProvider));
                this.ApplicationResourceFiles.Items.Where<object>(arf => arf is App_GlobalResourceFileDefinition).Each<object>(arf => ((App_GlobalResourceFileDefinition)arf).BuildUp(this, serviceProvider));
            }
            this.RootFiles.Each<RootFileReference>(rf => rf.BuildUp(this, serviceProvider));
            this.CodeAccessSecurity.Each<PolicyItemDefinition>(cas => cas.BuildUp(this, serviceProvider));
            this.DwpFiles.Each<DwpFileDefinition>(df => df.BuildUp(this, serviceProvider));
            this.ActivationDependencies.Each<SolutionDependencyManifestReference>(df => df.BuildUp(this, serviceProvider));
            // Appends to SiteDefinitionManifests, so entries made from onet.xml files come after
            // the manifest's own entries. They are built up inside the conversion, not by the
            // earlier SiteDefinitionManifests loop.
            this.ConvertSiteDefinitions(serviceProvider);
            // Replaces the constructor's default of 12.
            this.TargetSharePointVersion = this.DetectHighestSharePointVersion();
            this.BooleanProperties = new ObjectIterator(this).GetEnumerator().Distinct()
                .SelectMany(element => element.GetType().GetProperties().Where(p => p.PropertyType == typeof(TRUEFALSE))
                    .Select(p => new BooleanProperty(element, p)))
                .ToList();
        }

        [XmlAttribute(AttributeName="SolutionId")]
        public string SolutionId
        {
            get
            {
                return this.solutionIdField;
            }
            set
            {
                this.solutionIdField = value;
            }
        }

        [XmlIgnore]
        public string ReadableElementName
        {
            get
            {
                // Adds .wsp unless Name already ends with it in any letter case. For example,
                // MyPkg gives MyPkg.wsp, while MyPkg.WSP is returned as is.
                if (!this.Name.EndsWith(".wsp", StringComparison.InvariantCultureIgnoreCase))
                {
                    return (this.Name + ".wsp");
                }
                return this.Name;
            }
        }

        [XmlIgnore]
        public string SolutionNameWithoutExtension
        {
            get
            {
                // Returns Name unchanged; ReadableElementName is the form with .wsp appended.
                return this.Name;
            }
        }

        [XmlIgnore]
        public string UniqueIdentifier
        {
            get
            {
                // Joins Name and SolutionId with an underscore, so MyPkg with id abc gives
                // MyPkg_abc. Packages with equal names but different ids stay distinct.
                return (this.Name + "_" + this.SolutionId);
            }
        }

        [XmlAttribute(AttributeName="SharePointProductVersion")]
        public string SharePointProductVersion
        {
            get
            {
                return this.sharePointProductVersionField;
            }
            set
            {
                this.sharePointProductVersionField = value;
            }
        }

        [XmlAttribute(AttributeName="Title")]
        public string Title
        {
            get
            {
                return this.titleField;
            }
            set
            {
                this.titleField = value;
            }
        }

        [XmlAttribute(AttributeName="Description")]
        public string Description
        {
            get
            {
                return this.descriptionField;
            }
            set
            {
                this.descriptionField = value;
            }
        }

        [XmlAttribute(AttributeName="DeploymentServerType")]
        public DeploymentServerTypeAttr DeploymentServerType
        {
            get
            {
                return this.deploymentServerTypeField;
            }
            set
            {
                this.deploymentServerTypeField = value;
            }
        }

        [XmlIgnore]
        public bool DeploymentServerTypeSpecified
        {
            get
            {
                return this.deploymentServerTypeFieldSpecified;
            }
            set
            {
                this.deploymentServerTypeFieldSpecified = value;
            }
        }

        [XmlAttribute(AttributeName="ResetWebServer")]
        public TRUEFALSE ResetWebServer
        {
            get
            {
                return this.resetWebServerField;
            }
            set
            {
                this.resetWebServerField = value;
            }
        }

        [XmlIgnore]
        public bool ResetWebServerSpecified
        {
            get
            {
                return this.resetWebServerFieldSpecified;
            }
            set
            {
                this.resetWebServerFieldSpecified = value;
            }
        }

        [XmlAttribute(AttributeName="ResetWebServerModeOnUpgrade")]
        public ResetWebServerModeOnUpgradeAttr ResetWebServerModeOnUpgrade
        {
            get
            {
                return this.resetWebServerModeOnUpgradeField;
            }
            set
            {
                this.resetWebServerModeOnUpgradeField = value;
            }
        }

        [XmlIgnore]
        public bool ResetWebServerModeOnUpgradeSpecified
        {
            get
            {
                return this.resetWebServerModeOnUpgradeFieldSpecified;
            }
            set
            {
                this.resetWebServerModeOnUpgradeFieldSpecified = value;
            }
        }

        [XmlArray("RootFiles"), XmlArrayItem("RootFile", IsNullable=false)]
        public RootFileReference[] RootFiles
        {
            get
            {
                return this.rootFilesField;
            }
            set
            {
                this.rootFilesField = value;
            }
        }

        [XmlIgnore]
        public string Location
        {
            get
            {
                return this._location;
            }
            set
            {
                // Setting Location also renames the solution. Name becomes the last path segment,
                // minus a leading WSP_ matched case-sensitively, so C:\scan\WSP_MyPkg gives MyPkg
                // and C:\scan\wsp_MyPkg keeps wsp_MyPkg.
                this._location = value;
                this.Name = LongFilenameHelper.GetLastPathEntry(this._location);
                if (this.Name.StartsWith("WSP_"))
                {
                    this.Name = this.Name.Substring(4);
                }
            }
        }

        public bool IsSameId(string id)
        {
            // Exact, case-sensitive string comparison, so ids that differ only in letter case or
            // braces do not match.
            return id == this.SolutionId;
        }

        public ApplicationResourceFileDefinitions ApplicationResourceFiles
        {
            get
            {
                return this.applicationResourceFilesField;
            }
            set
            {
                this.applicationResourceFilesField = value;
            }
        }

        [XmlArray("Resources"), XmlArrayItem("Resource", IsNullable=false)]
        public ResourceDefinition[] Resources
        {
            get
            {
                return this.resourcesField;
            }
            set
            {
                this.resourcesField = value;
            }
        }

        [XmlArray("DwpFiles"), XmlArrayItem("DwpFile", IsNullable=false)]
        public DwpFileDefinition[] DwpFiles
        {
            get
            {
                return this.dwpFilesField;
            }
            set
            {
                this.dwpFilesField = value;
            }
        }

        /// <summary>
        /// Lowest SharePoint major version the package needs: 12 until OnBuildUp, then the result
        /// of DetectHighestSharePointVersion. It is only set from inside this class.
        /// </summary>
        [XmlIgnore]
        public int TargetSharePointVersion { get; private set; }

        [XmlArray("CodeAccessSecurity"), XmlArrayItem("PolicyItem", IsNullable=false)]
        public PolicyItemDefinition[] CodeAccessSecurity
        {
            get
            {
                return this.codeAccessSecurityField;
            }
            set
            {
                this.codeAccessSecurityField = value;
            }
        }

        [XmlArrayItem("ActivationDependency", IsNullable=false), XmlArray("ActivationDependencies")]
        public SolutionDependencyManifestReference[] ActivationDependencies
        {
            get
            {
                return this.activationDependenciesField;
            }
            set
            {
                this.activationDependenciesField = value;
            }
        }

        [XmlArrayItem("TemplateFile", IsNullable=false), XmlArray("TemplateFiles")]
        public TemplateFileReference[] TemplateFiles
        {
            get
            {
                return this.templateFilesField;
            }
            set
            {
                this.templateFilesField = value;
            }
        }

        private int DetectHighestSharePointVersion()
        {
            int highestSharePointVersion = 12;
            if (!string.IsNullOrEmpty(this.SharePointProductVersion))
            {
                if (this.SharePointProductVersion.StartsWith("14."))
                {
                    highestSharePointVersion = this.GetHighestInt(highestSharePointVersion, 14);
                }
                else if (this.SharePointProductVersion.StartsWith("15."))
                {
                    highestSharePointVersion = this.GetHighestInt(highestSharePointVersion, 15);
                }
            }
            if ((!string.IsNullOrEmpty(this.Title) || !string.IsNullOrEmpty(this.Description)) || ((this.resetWebServerModeOnUpgradeFieldSpecified || this.ActivationDependencies.Enum<SolutionDependencyManifestReference>().Any<SolutionDependencyManifestReference>()) || (from feature in this.FeatureManifests.Enum<FeatureManifestReference>()
                where feature.FeatureDefinition != null
                where feature.FeatureDefinition.UpgradeActions != null
                select feature).Any<FeatureManifestReference>()))
            {
                // GetHighestInt only ever raises the value, so a 15 taken from the prefix survives
                // this step.
                return this.GetHighestInt(highestSharePointVersion, 14);
            }
            return highestSharePointVersion;
        }

        private int GetHighestInt(int number1, int number2)
        {
            if (number1 > number2)
            {
                return number1;
            }
            return number2;
        }

        /// <summary>
        /// Adds a site definition entry for every onet.xml template file under SiteTemplates. Each
        /// new entry is marked as not contained in manifest.xml and receives the webtemp files that
        /// declare a Template with a matching name.
        /// </summary>
        private void ConvertSiteDefinitions(IServiceProvider serviceProvider)
        {
            foreach (TemplateFileReference tf in from file in this.TemplateFiles.Enum<TemplateFileReference>()
                where file.Location.ToUpper().StartsWith(@"SITETEMPLATES\") && file.Location.ToUpper().EndsWith("ONET.XML")
                select file)
            {
                // The second backslash-separated segment is the site template folder, e.g. MySite
                // from SiteTemplates\MySite\xml\onet.xml.
                string folderName = tf.Location.Split(new char[] { '\\' })[1];
                SiteDefinitionManifestFileReference sdmFile = new SiteDefinitionManifestFileReference();
                sdmFile.Location = @"SiteTemplates\" + folderName;
                sdmFile.IsContainedInManifestXml = false;
                // Every template file whose path contains \XML\WEBTEMP is loaded again for each
                // onet.xml found. With n site templates and m webtemp files, that makes n times m
                // loads.
                foreach (TemplateFileReference wt in from file in this.TemplateFiles.Enum<TemplateFileReference>()
                    where file.Location.ToUpper().Contains(@"\XML\WEBTEMP")
                    select file)
                {
                    try
                    {
                        XmlDocument doc = new XmlDocument();
                        // A null resolver stops the loader from fetching DTDs or other external
                        // resources while it reads the file.
                        doc.XmlResolver = null;
                        using (var webTempStream = LongFilenameHelper.OpenRead(wt.ManifestFile))
                        {
                            doc.Load(webTempStream);
                        }
                        // translate lowercases only the letters A to Z of the Name attribute, and
                        // the folder name is lowercased too, so Name="MYSITE" matches folder
                        // MySite. One or more matching Template elements add the file only once.
                        if (doc.SelectNodes("//Template").Cast<XmlNode>().Any(n => (string)n.CreateNavigator().Evaluate("translate(@Name, 'ABCDEFGHIJKLMNOPQRSTUVWXYZ', 'abcdefghijklmnopqrstuvwxyz')") == folderName.ToLower()))
                        {
                            WebTempFileDefinition wf = new WebTempFileDefinition();
                            wf.Location = wt.Location;
                            wf.IsContainedInManifestXml = false;
                            // The WebTempFile array is rebuilt through a list for every match,
                            // which keeps the earlier matches.
                            List<WebTempFileDefinition> list = sdmFile.WebTempFile.Enum<WebTempFileDefinition>().ToList<WebTempFileDefinition>();
                            list.Add(wf);
                            sdmFile.WebTempFile = list.ToArray();
                        }
                    }
                    catch (XmlException xsdError)
                    {
                        // A malformed webtemp file is reported as a schema error with its line and
                        // position, and the loop goes on to the next file.
                        base.ParentApplication.AddSchemaError(this, xsdError.Message, xsdError.LineNumber, xsdError.LinePosition, wt.ManifestFile);
                    }
                    catch (Exception ex)
                    {
                        // Any other failure, such as a file that cannot be opened, is reported
                        // without a position and likewise skips only that file.
                        base.ParentApplication.AddSchemaError(this, ex.Message, 0, 0, wt.ManifestFile);
                    }
                }
                // Built up with this solution as parent before it is appended, as the
                // manifest-declared entries were in OnBuildUp.
                sdmFile.BuildUp(this, serviceProvider);
                // Replacing the array does not disturb the outer loop, which enumerates
                // TemplateFiles.
                List<SiteDefinitionManifestFileReference> newList = this.SiteDefinitionManifests.Enum<SiteDefinitionManifestFileReference>().ToList<SiteDefinitionManifestFileReference>();
                newList.Add(sdmFile);
                this.SiteDefinitionManifests = newList.ToArray();
            }
        }

        public string PackageName
        {
            get
            {
                return this.ReadableElementName;
            }
        }

        public string PackageFolder
        {
            get
            {
                // Last segment of Location taken as is, so unlike Name it keeps a WSP_ prefix.
                // Returns an empty string when Location is null.
                if (this.Location != null)
                {
                    return LongFilenameHelper.GetLastPathEntry(this.Location);
                }
                return "";
            }
        }

        [DoNotIterate, XmlIgnore]
        public List<InternalResourceFile> InternalResourceFiles
        {
            get
            {
                // Collects root files ending in lower-case .resx from every SolutionDefinition in
                // the parent application, not only this one, and labels each with this package's
                // readable name. The list is built on first read and then cached, so models added
                // later are not included.
                if (this.internalResourceFilesCache == null)
                {
                    this.internalResourceFilesCache = (from rootFile in base.ParentApplication.Models.OfType<SolutionDefinition>()
                            .SelectMany<SolutionDefinition, RootFileReference>(solution => solution.RootFiles.Enum<RootFileReference>())
                            .Enum<RootFileReference>()
                        where rootFile.Location.EndsWith(".resx")
                        select new InternalResourceFile(rootFile.ManifestFile, this.ReadableElementName, null, true)).ToList<InternalResourceFile>();
                }
                return this.internalResourceFilesCache;
            }
        }

        public string PackageType
        {
            get
            {
                return "SharePoint Solution";
            }
        }

        public string PackageDeploymentPath
        {
            get
            {
                return "SharePointHive";
            }
        }
    }
}
