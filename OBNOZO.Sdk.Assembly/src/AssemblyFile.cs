/*
 * Wraps one assembly file on disk as a model element. The Cecil definition is disassembled lazily
 * on first access. Initialize then builds the type wrappers and a normalized syntax tree, and
 * control flow graphs are built later on the first read of Cfg. Initialize runs once per instance,
 * from OnAnalysisStarting or the first IsSameId call, and decides whether the assembly is
 * analyzable. Load failures are not thrown but reported to the parent application as loader
 * exceptions or schema errors. Summaries point at the assembly location, or at the project's
 * Properties\AssemblyInfo.cs when the PDB leads to one.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
using ICSharpCode.Decompiler.CSharp.Syntax;
using Mono.Cecil;
using Mono.Cecil.Cil;
using Mono.Cecil.Pdb;
using OBNOZO.Sdk.Dependencies;
using OBNOZO.Sdk.Engine;
using OBNOZO.Sdk.Helpers;
using OBNOZO.Sdk.Model.Extensions;
using OBNOZO.Sdk.Model.Extensions.ControlFlowGraph;
using OBNOZO.Sdk.Model.Extensions.ControlFlowGraph.MonoCecil;
using OBNOZO.Sdk.Utilities;

namespace OBNOZO.Sdk.Model
{
    [Category("Assemblies")]
    [Description("Assembly")]
    [DependencyInformation(CanContainElements = true, OmitElementInTree = false)]
    public class AssemblyFile : ChildItem<object>, IDependencyInformationProvider, IElementSummaryProvider, IModel, IPackage
    {
        /// <summary>
        /// Filled on the first read of AssemblyDefinition; null before that and again after
        /// OnAnalysisFinished.
        /// </summary>
        private AssemblyDefinition _assemblyDefinition;
        private IDisassembler _disassembler;

        /// <summary>
        /// Handed to the disassembler so it can find the PDB and the referenced assemblies next to
        /// the analyzed file.
        /// </summary>
        private string searchDirectoryForPDBandReferences;
        private string tempFolder;

        /// <summary>
        /// Static, so all AssemblyFile instances share it and only one of them builds its graphs at
        /// a time.
        /// </summary>
        public static object globalCFGCreationLock = new object();

        /// <summary>
        /// Becomes true as soon as a build attempt starts, even if that attempt then fails.
        /// </summary>
        public bool CFGCreated { get; private set; }
        /// <summary>
        /// Guards CreateCFGOnDemand. Initialize also sets it when it installs empty graphs, so
        /// non-SharePoint assemblies never build any.
        /// </summary>
        private bool cfgCreated = false;

        /// <summary>
        /// Built in Initialize and replaced by an empty tree when building fails; null before
        /// initialization and after analysis.
        /// </summary>
        private ICSharpCode.Decompiler.CSharp.Syntax.SyntaxTree ast;
        [XmlIgnore]
        [DoNotIterate]
        public ICSharpCode.Decompiler.CSharp.Syntax.SyntaxTree Ast { get { return ast; } }

        private List<ControlFlowGraph<ICSharpCode.Decompiler.CSharp.Syntax.AstNode>> cfg;

        [XmlIgnore]
        [DoNotIterate]
        public List<ControlFlowGraph<ICSharpCode.Decompiler.CSharp.Syntax.AstNode>> Cfg
        {
            get
            {
                // Reading Cfg triggers the build, so the first read can be slow and can add loader
                // exceptions to the application.
                CreateCFGOnDemand();

                return cfg;
            }
        }

        /// <summary>
        /// Creates one graph per top-level namespace declaration in ast, then initializes all of
        /// them through the parallel initializer. It needs ast to be set by Initialize; otherwise
        /// the query throws and the catch installs empty structures.
        /// </summary>
        void CreateCFGOnDemand()
        {
            if (!cfgCreated)
            {
                lock (globalCFGCreationLock)
                {
                    if (cfgCreated)
                        return;
                    try
                    {
                        CFGCreated = true;
                        // Only NamespaceDeclaration members yield graphs, so types declared
                        // outside any namespace get none.
                        cfg = (from ns in ast.Members.OfType<ICSharpCode.Decompiler.CSharp.Syntax.NamespaceDeclaration>().AsEnumerable()
                               select new MonoControlFlowGraph(ns) as ControlFlowGraph<ICSharpCode.Decompiler.CSharp.Syntax.AstNode>).ToList();

                        // Per-graph errors come back as a list and each is reported below; cfg
                        // keeps the graphs that were created.
                        var exceptions = ParallelControlFlowGraphInitializer.CreateControlFlowGraphList(cfg);
                        if (exceptions.Any())
                        {
                            foreach (var exception in exceptions)
                            {
                                // Tags the error with this assembly's readable name so the report
                                // shows which file it came from.
                                if (exception is ModelLoaderException)
                                    ((ModelLoaderException)exception).LoadedElement = this.ReadableElementName;

                                this.ParentApplication.AddLoaderException(exception);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // Any failure replaces both tree and graphs with empty ones, so later
                        // rules see empty structures instead of null.
                        ast = new SyntaxTree();
                        cfg = new List<ControlFlowGraph<ICSharpCode.Decompiler.CSharp.Syntax.AstNode>>();
                        this.ParentApplication.AddLoaderException(ex);
                    }
                    // Set after both success and failure, so a failed build is not tried again.
                    cfgCreated = true;
                }
            }
        }

        public AssemblyFile()
        {
        }

        /// <summary>
        /// Only records the paths and derives names from the location; nothing is read from disk
        /// until AssemblyDefinition is accessed.
        /// </summary>
        public AssemblyFile(string location, IElementSummaryProvider elementSummaryProvider, string searchDirectoryForPDBandReferences, string tempFolder)
        {
            AssemblyLocation = location;
            ElementSummaryProvider = elementSummaryProvider;
            this.searchDirectoryForPDBandReferences = searchDirectoryForPDBandReferences;
            this.tempFolder = tempFolder;

            AssemblyName = GetAssemblyNameForLocation(AssemblyLocation);
            // A placeholder; the first successful load replaces it with the Cecil full name.
            AssemblyFullName = AssemblyName;
            ReadableElementName = AssemblyName + ".dll"; // readable elementname
        }

        [XmlIgnore]
        public override bool IsAnalyzable { get { return _isAnalyzable; } }

        [XmlIgnore]
        [DoNotIterate]
        public AssemblyTypeReference[] TypeDefinitions { get; private set; }

        private bool _isInitialized = false;
        private bool _isAnalyzable = true;

        /// <summary>
        /// Stored by OnBuildUp and passed to every type wrapper in Initialize, so BuildUp must come
        /// before OnAnalysisStarting.
        /// </summary>
        IServiceProvider serviceProvider = null;

        protected override void OnBuildUp(IServiceProvider serviceProvider)
        {
            this.serviceProvider = serviceProvider;
        }

        public override void OnAnalysisStarting()
        {
            base.OnAnalysisStarting();
            Initialize();
        }

        /// <summary>
        /// The body runs at most once per instance, because the flag is set before any work and a
        /// throw still leaves it set. Reading AssemblyDefinition here triggers the lazy load. A
        /// NullReferenceException marks the assembly as not analyzable without another report. Any
        /// other exception also marks it so, and adds a schema error.
        /// </summary>
        void Initialize()
        {
            if (!_isInitialized)
            {
                try
                {
                    _isInitialized = true;
                    _isAnalyzable = true;

                    // Make sure we never try to open Microsoft assemblies (which are huge)
                    if (AssemblyHelper.IsMicrosoftAssembly(AssemblyDefinition))
                    {
                        _isAnalyzable = false;
                    }

                    if (!_isAnalyzable)
                    {
                        return;
                    }

                    // An assembly with no SharePoint reference stays analyzable but gets no types,
                    // an empty tree and empty graphs. Marking cfgCreated here stops Cfg from
                    // building anything later.
                    if(!this.AssemblyReferencesSharePointAssembly())
                    {
                        this.TypeDefinitions = new AssemblyTypeReference[0];
                        ast = new SyntaxTree();
                        cfg = new List<ControlFlowGraph<ICSharpCode.Decompiler.CSharp.Syntax.AstNode>>();
                        this.cfgCreated = true;
                        return;
                    }

                    TypeDefinitions = new AssemblyTypeReference[0];
                    // "<Module>" is the pseudo-type Cecil uses for module-level members, so it
                    // gets no wrapper.
                    TypeDefinitions = (from t in this.AllTypeDefinitions() where t.FullName != "<Module>" select new AssemblyTypeReference(t)).ToArray();
                    // BuildUp must run before OnAnalysisStarting, because each type's
                    // OnAnalysisStarting builds up its method wrappers with the provider it
                    // stored.
                    TypeDefinitions.Each(t => t.BuildUp(this, serviceProvider));
                    TypeDefinitions.Each(t => t.OnAnalysisStarting());

                    // Preload stuff
                    this.AllMethodDefinitions();
                    _assemblyDefinition.CustomAttributes.Count();

                    // Build an ast for all containing type definitions
                    try
                    {
                        // A failure here loses only the tree. The assembly stays analyzable, with
                        // an empty tree and a loader exception saying some rules were skipped.
                        ast = AssemblyDefinition.GetNormalizedAst();
                    }
                    catch (Exception ex)
                    {
                        var rawAssemblyMessage = "AST could not be created for assembly '" + AssemblyDefinition.Name + "' (" + ex.Message + "), some rules could not be applied";
                        ast = new SyntaxTree();
                        this.ParentApplication.AddLoaderException(new Exception(rawAssemblyMessage, ex));
                    }
                }
                catch (NullReferenceException)
                {
                    _isAnalyzable = false;
                }
                catch (Exception ex)
                {
                    string fullException = ex.ToString();
                    // For an AggregateException, each inner exception and its type are appended,
                    // so the schema error lists every cause.
                    var agg = ex as AggregateException;
                    if (agg != null && agg.InnerExceptions != null)
                    {
                        foreach (var e in agg.InnerExceptions)
                        {
                            fullException += Environment.NewLine + "Inner Exception: " + e.GetType() + Environment.NewLine + e;
                        }
                    }
                    _isAnalyzable = false;
                    this.ParentApplication.AddSchemaError(this, string.Format("Could not load assembly '{0}' for analysis ({1})", ReadableElementName, fullException), 0, 0, "");
                }
            }
        }

        /// <summary>
        /// Drops the per-analysis state, and any exception is swallowed so finishing never fails.
        /// _isInitialized is not reset, so a later OnAnalysisStarting does not rebuild types or the
        /// tree.
        /// </summary>
        public override void OnAnalysisFinished()
        {
            base.OnAnalysisFinished();
            try
            {
                TypeDefinitions.Each(t => t.OnAnalysisFinished());
                _disassembler = null;
                ast = null;
                cfg = null;
                // With the field null again, a later read of AssemblyDefinition disassembles the
                // file once more.
                AssemblyDefinition = null;
            }
            catch
            {
            }
        }

        public string AssemblyLocation { get; set; }

        [XmlIgnore]
        [DoNotIterate]
        public IElementSummaryProvider ElementSummaryProvider { get; set; }

        [XmlIgnore]
        [DoNotIterate]
        public AssemblyDefinition AssemblyDefinition
        {
            get
            {
                // On failure a schema error is reported and null is returned. The field stays
                // null, so every later read tries to load again and can report again.
                if (_assemblyDefinition == null)
                {
                    try
                    {
                        if (_disassembler == null)
                        {
                            _disassembler = new CecilDisassembler();
                        }

                        _assemblyDefinition = _disassembler.Disassemble(AssemblyLocation, tempFolder, searchDirectoryForPDBandReferences);
                        // Replaces the name taken from the file with the real full name, which
                        // IsSameId and UniqueIdentifier compare against.
                        AssemblyFullName = _assemblyDefinition.FullName;
                    }
                    catch (BadImageFormatException ex)
                    {
                        this.ParentApplication.AddSchemaError(this, "Could not load assembly " + ReadableElementName + ": " + ex.Message, 0, 0, "");
                    }
                    catch (Exception ex)
                    {
                        this.ParentApplication.AddSchemaError(this, ex.Message, 0, 0, "");
                    }
                }

                return _assemblyDefinition;
            }
            set { _assemblyDefinition = value; }
        }
        public string ReadableElementName { get; private set; }

        private string pathToAssemblyInfoCs = null;
        bool pathToAssemblyInfoCsChecked = false;

        /// <summary>
        /// Reads the PDB's source document list by reflecting on the PdbReader's non-public
        /// "documents" field. For each listed source that exists on disk, it walks up through the
        /// parent folders looking for Properties\AssemblyInfo.cs and returns the first hit. For
        /// example, from C:\src\Proj\Web\Page.cs it checks
        /// C:\src\Proj\Web\Properties\AssemblyInfo.cs, then C:\src\Proj\Properties\AssemblyInfo.cs,
        /// and so on. Reflection or IO errors are swallowed.
        /// </summary>
        string GetPathToAssemblyInfoCs()
        {
            if (!pathToAssemblyInfoCsChecked)
            {
                // Set before searching, so the search runs once and its result, null included, is
                // cached.
                pathToAssemblyInfoCsChecked = true;
                if (AssemblyDefinition != null)
                {
                    foreach (ModuleDefinition module in AssemblyDefinition.Modules)
                    {
                        if (module.SymbolReader != null && module.SymbolReader is PdbReader)
                        {
                            try
                            {
                                PdbReader reader = module.SymbolReader as PdbReader;
                                foreach (var info in reader.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance))
                                {
                                    if (info.Name == "documents")
                                    {
                                        var dictionary = info.GetValue(reader) as Dictionary<string, Mono.Cecil.Cil.Document>;
                                        if (dictionary != null)
                                            foreach (var fileName in dictionary.Keys)
                                            {
                                                if (LongFilenameHelper.FileExists(fileName))
                                                {
                                                    var path = LongFilenameHelper.GetParentDirectory(fileName);
                                                    while (path != null)
                                                    {
                                                        var assemblyInfoCs = System.IO.Path.Combine(path, @"Properties\AssemblyInfo.cs");
                                                        if (LongFilenameHelper.FileExists(assemblyInfoCs))
                                                        {
                                                            pathToAssemblyInfoCs = assemblyInfoCs;
                                                            return assemblyInfoCs;
                                                        }

                                                        path = LongFilenameHelper.GetParentDirectory(path);
                                                    }
                                                }
                                            }
                                    }
                                }
                            }
                            catch
                            {
                            }
                        }
                    }
                }
            }
            return pathToAssemblyInfoCs;
        }

        /// <summary>
        /// Uses the injected provider if there is one; otherwise it builds a summary from
        /// AssemblyLocation. If an AssemblyInfo.cs was found, the summary is pointed at its first
        /// line and column, so findings on the assembly open that file.
        /// </summary>
        public ElementSummary GetSummary(string affectedProperty, bool withLineInfo = true)
        {
            ElementSummary ret = null;
            if (ElementSummaryProvider != null)
            {
                ret = ElementSummaryProvider.GetSummary(affectedProperty, withLineInfo);
            }
            else
            {
                // The source-code name is made relative to the analysis location. For example,
                // with location "C:\a" (length 4), "C:\a\x\Foo.dll" becomes Substring(5) =
                // "x\Foo.dll". A path no longer than 6 characters is used as it is.
                var data = new ElementSummaryData(ParentPackage) { Name = ReadableElementName, WspRelativeFileName = AssemblyLocation ?? "Not set", WspRelativeSourceCodeFilename = (AssemblyLocation.Length <= (ParentApplication.AnalysisLocation.Length + 2) ? AssemblyLocation ?? "Not set" : AssemblyLocation.Substring(ParentApplication.AnalysisLocation.Length + 1)), HiveRelativeFileName = AssemblyLocation ?? "Not set", LineInfo = new NulloXmlElementInfo(), TempFileName = AssemblyLocation ?? "" };
                ret = new ElementSummary(data);
            }
            try
            {
                var pathToAssemblyInfoCs = GetPathToAssemblyInfoCs();
                if (!string.IsNullOrEmpty(pathToAssemblyInfoCs))
                {
                    ret.WspRelativeFilename = pathToAssemblyInfoCs;
                    ret.LineNumber = 1;
                    ret.LinePosition = 1;
                }
            }
            catch { }
            return ret;
        }

        public string UniqueIdentifier
        {
            // Nested under the parent's identifier when the parent provides one; otherwise built
            // from the full name alone.
            get { if (Parent is IDependencyInformationProvider) return DependencyHelper.MakeSafeUniqueIdentifier(this, (Parent as IDependencyInformationProvider).UniqueIdentifier, AssemblyFullName); return DependencyHelper.MakeSafeUniqueIdentifier(this, AssemblyFullName); }
        }

        /// <summary>
        /// Initialize runs first so that AssemblyFullName holds the loaded full name. It returns
        /// false when no full name is known. Otherwise it accepts the exact UniqueIdentifier, a
        /// comma-containing assembly name that normalizes to AssemblyFullName case-insensitively,
        /// or a bare name equal to AssemblyName without .dll/.exe. A malformed comma id makes the
        /// AssemblyName constructor throw, and that exception is not caught here.
        /// </summary>
        public bool IsSameId(string id)
        {
            Initialize();

            if (string.IsNullOrEmpty(AssemblyFullName))
            {
                return false;
            }

            if (id == UniqueIdentifier)
            {
                return true;
            }

            if (id.Contains(","))
            {
                var idAssemblyName = new AssemblyName(id);
                if (idAssemblyName.FullName.Equals(AssemblyFullName, StringComparison.InvariantCultureIgnoreCase))
                {
                    return true;
                }
                if (id == AssemblyName)
                {
                    return true;
                }
            }
            else
            {
                // For example, id "foo.bar" matches AssemblyName "Foo.Bar" because the comparison
                // ignores case.
                if (id.Equals(AssemblyName.Replace(".dll", "").Replace(".exe", ""), StringComparison.InvariantCultureIgnoreCase))
                {
                    return true;
                }
            }

            return false;
        }
        [XmlIgnore]
        public string AssemblyName { get; private set; }

        [XmlIgnore]
        public string AssemblyFullName { get; private set; }

        [XmlIgnore]
        [DoNotIterate]
        public Dictionary<string, string> DisplayProperties
        {
            get
            {
                return new Dictionary<string, string> { { "Fullname", AssemblyFullName ?? "[Not set]" } };
            }
        }

        /// <summary>
        /// Keeps the text after the last backslash or slash and strips a ".dll" suffix in any case.
        /// For example, "C:\x\Foo.Bar.DLL" or "/x/Foo.Bar.DLL" gives "Foo.Bar". An ".exe" suffix
        /// is left as it is.
        /// </summary>
        private string GetAssemblyNameForLocation(string location)
        {
            var name = LongFilenameHelper.GetFileName(location);

            if (name.EndsWith(".dll", StringComparison.InvariantCultureIgnoreCase))
                name = name.Substring(0, name.Length - 4);

            return name;
        }
        [XmlIgnore]
        [DoNotIterate]
        public override IPackage ParentPackage
        {
            // Returns the nearest enclosing package unless that package is the application itself;
            // in that case the assembly serves as its own package.
            get
            {
                if (Parent is IChildItem)
                {
                    var parentPackage = (Parent as IChildItem).ParentPackage;
                    if (parentPackage != null && !(parentPackage is ISharePointApplication))
                        return parentPackage;
                }

                return this;
            }
        }

        public string PackageName
        {
            get { return ReadableElementName; }
        }

        public string PackageFolder
        {
            get { return ReadableElementName; }
        }

        public string PackageType
        {
            get { return "Assembly"; }
        }

        public string PackageDeploymentPath
        {
            get { return ""; }
        }

        /// <summary>
        /// Returns the highest major version among references whose names start with
        /// "Microsoft.SharePoint", and never less than 12. For example, references at 14.0 and 15.0
        /// give 15, and none gives 12. An error while enumerating keeps the value found so far.
        /// </summary>
        public int TargetSharePointVersion
        {
            get
            {
                int version = 12; // darf nicht unter 12 fallen
                try
                {
                    foreach (var assRef in this.ReferencedAssemblies())
                    {
                        if (assRef.Name.StartsWith("Microsoft.SharePoint"))
                        {
                            version = GetHighestInt(version, assRef.Version.Major);
                        }
                    }
                }
                catch
                {
                }

                return version;
            }
        }

        private int GetHighestInt(int number1, int number2)
        {
            if (number1 > number2)
                return number1;

            return number2;
        }

        [XmlIgnore]
        [DoNotIterate]
        public IEnumerable<object> Enumerated { get; set; }

        /// <summary>
        /// Matches both names exactly and returns null when either the type or the method is
        /// missing. It relies on Initialize having filled TypeDefinitions and on each type's
        /// OnAnalysisStarting having filled its methods.
        /// </summary>
        public AssemblyMethodReference FindMethodReference(string methodDefinitionDeclaringTypeFullName, string methodDefinitionFullName)
        {
            var type = TypeDefinitions.FirstOrDefault(t => t.FullName == methodDefinitionDeclaringTypeFullName);
            if (type == null) return null;

            return type.MethodDefinitions.FirstOrDefault(method => method.FullName == methodDefinitionFullName);
        }
    }
}
