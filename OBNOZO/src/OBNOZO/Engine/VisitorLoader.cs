/*
 * Discovers plug-in types by loading assembly files found under a directory and instantiating
 * every exported concrete type assignable to a requested type. AssembliesFromPath fills a shared,
 * de-duplicated assembly list that persists across calls, so each GetInterfaces or GetVisitors
 * call scans every assembly gathered so far, not just those under the latest path. File names are
 * screened before loading, and load or instantiation failures are logged and skipped rather than
 * stopping the scan. GetVisitorsFromAssembly works on a single given assembly and does not touch
 * that list.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using log4net;
using OBNOZO.Sdk;

namespace OBNOZO.Engine
{
    public class VisitorLoader<T> where T : class
    {
        /// <summary>
        /// The logger name is an error-code constant, which the error entries below also use as
        /// their format string.
        /// </summary>
        protected static readonly ILog Logger = LogManager.GetLogger(ErrorCodes.ERROR_RULE_VISITOR_LOADING);

        /// <summary>
        /// Grows with each AssembliesFromPath call and is not cleared anywhere in this class; each
        /// assembly is held once, judged by Equals through Contains.
        /// </summary>
        private readonly List<Assembly> _assemblies = new List<Assembly>();

        public VisitorLoader()
        {
        }
        
        /// <summary>
        /// True only for non-abstract, non-interface types assignable to pluginType; a class
        /// implementing T qualifies, its abstract base does not, and static classes are abstract in
        /// metadata so they are excluded too.
        /// </summary>
        public bool IsConcreteAndAssignableTo(Type pluggedType, Type pluginType)
        {
            return IsConcrete(pluggedType) && pluginType.IsAssignableFrom(pluggedType);
        }

        public bool IsConcrete(Type type)
        {
            return (!type.IsAbstract && !type.IsInterface);
        }

        /// <summary>
        /// Scans the path (default: this assembly's directory) first, then instantiates matches of
        /// T across all collected assemblies.
        /// </summary>
        public IEnumerable<T> GetInterfaces(string path = null, bool searchInSubDirs = true)
        {
            List<T> items = new List<T>();

            AssembliesFromPath(path, searchInSubDirs);

            foreach (var assembly in _assemblies)
            {
                foreach (Type type in assembly.GetExportedTypes())
                {
                    try
                    {
                        // Activator needs a public parameterless constructor; a type without one,
                        // or an open generic type, throws and is logged by the catch below. The
                        // as-cast cannot yield null because assignability to T was checked first.
                        if (IsConcreteAndAssignableTo(type, typeof(T)))
                            items.Add(Activator.CreateInstance(type) as T);
                    }
                    catch (Exception exception)
                    {
                        // Failures are per type, so one bad type does not stop the rest of the
                        // assembly or the scan.
                        Logger.ErrorFormat(ErrorCodes.ERROR_RULE_VISITOR_LOADING, 
                            assembly.FullName, exception.ToString());
                    }
                }
            }

            return items;
        }

        /// <summary>
        /// Matches are filtered by typeOfVisitor and then cast with as T, so typeOfVisitor must be
        /// T or a type assignable to T for the entries to be non-null.
        /// </summary>
        public IEnumerable<T> GetVisitorsFromAssembly(Assembly assembly, Type typeOfVisitor)
        {
            List<T> items = new List<T>();

            foreach (Type type in assembly.GetExportedTypes())
            {
                try
                {
                    if (IsConcreteAndAssignableTo(type, typeOfVisitor))
                        items.Add(Activator.CreateInstance(type) as T);
                }
                catch (Exception exception)
                {
                    Logger.ErrorFormat(ErrorCodes.ERROR_RULE_VISITOR_LOADING, assembly.FullName, exception.ToString());
                }
            }

            return items;
        }

        /// <summary>
        /// Like GetInterfaces but filtered by typeOfVisitor, always searching subdirectories, and
        /// logging per-assembly counts at debug level.
        /// </summary>
        public IEnumerable<T> GetVisitors(Type typeOfVisitor, string path = null)
        {
            List<T> items = new List<T>();

            AssembliesFromPath(path);

            foreach (var assembly in _assemblies)
            {
                Logger.DebugFormat("Assembly {0} is looking for {1}", 
                    assembly.FullName, typeOfVisitor.FullName);

                // Both counters restart for each assembly; a type whose instantiation throws
                // counts as inspected but not as matching, because the increment comes after
                // CreateInstance.
                int numberOfMatchingTypes = 0;
                int numberOfInspectedTypes = 0;
                foreach (Type type in assembly.GetExportedTypes())
                {
                    numberOfInspectedTypes++;
                    try
                    {
                        if (IsConcreteAndAssignableTo(type, typeOfVisitor))
                        {
                            var entry = Activator.CreateInstance(type) as T;
                            items.Add(entry);
                            numberOfMatchingTypes++;
                        }
                    }
                    catch (Exception exception)
                    {
                        Logger.ErrorFormat(ErrorCodes.ERROR_RULE_VISITOR_LOADING, assembly.FullName, exception.ToString());
                    }
                }
                Logger.DebugFormat(
                    "Number of found matching modules '{0}' out of types inspected: {1} in asssembly: {2}", 
                    numberOfMatchingTypes, numberOfInspectedTypes, assembly.FullName);
            }
            return items;
        }

        /// <summary>
        /// Decides by file name alone whether a file is worth loading. All comparisons ignore case
        /// and the first rule that hits decides: "System.Foo.dll" and "mscorlib.dll" are rejected,
        /// "npscanner.Rules.dll" is accepted at once and skips every later rule, and a name
        /// matching no rule is accepted.
        /// </summary>
        private bool AssemblyFilter(string path)
        {
            string filename = Path.GetFileName(path);
            // Path.GetFileName returns null only for a null path.
            if (filename == null)
            {
                return false;
            }

            if (filename.EndsWith("install.dll", StringComparison.InvariantCultureIgnoreCase))
            {
                return false;
            }

            if (filename.StartsWith("__", StringComparison.InvariantCultureIgnoreCase))
            {
                return false;
            }

            if (filename.StartsWith("Interop", StringComparison.InvariantCultureIgnoreCase))
            {
                return false;
            }

            if (filename.StartsWith("NuGet", StringComparison.InvariantCultureIgnoreCase))
            {
                return false;
            }

            if (filename.StartsWith("System", StringComparison.InvariantCultureIgnoreCase))
            {
                return false;
            }

            if (filename.StartsWith("Microsoft", StringComparison.InvariantCultureIgnoreCase))
            {
                return false;
            }

            if (filename.Equals("mscorlib.dll", StringComparison.InvariantCultureIgnoreCase))
            {
                return false;
            }

            if (filename.StartsWith("npscanner", StringComparison.InvariantCultureIgnoreCase))
            {
                return true;
            }

            // Rejects every name beginning with "ms", e.g. "msvcr100.dll" but also
            // "MsMyPlugin.dll".
            if (filename.StartsWith("ms", StringComparison.InvariantCultureIgnoreCase))
            {
                return false;
            }

            if (filename.StartsWith("SourceCodeService", StringComparison.InvariantCultureIgnoreCase))
            {
                return false;
            }

            if (filename.StartsWith("Microsoft.Practices", StringComparison.InvariantCultureIgnoreCase))
            {
                return false;
            }
            if (filename.StartsWith("PropertyChanged.Fody", StringComparison.InvariantCultureIgnoreCase))
            {
                return false;
            }

            if (filename.StartsWith("Microsoft.Build", StringComparison.InvariantCultureIgnoreCase))
            {
                return false;
            }

            if (filename.StartsWith("NuGet.Versioning", StringComparison.InvariantCultureIgnoreCase))
            {
                return false;
            }

            if (filename.StartsWith("NuGet.Core", StringComparison.InvariantCultureIgnoreCase))
            {
                return false;
            }

            if (filename.StartsWith("Moq", StringComparison.InvariantCultureIgnoreCase))
            {
                return false;
            }

            if (filename.StartsWith("NUnit", StringComparison.InvariantCultureIgnoreCase))
            {
                return false;
            }
            
            if (filename.StartsWith("Ninject", StringComparison.InvariantCultureIgnoreCase))
            {
                return false;
            }
            if (filename.StartsWith("DiffPlex", StringComparison.InvariantCultureIgnoreCase))
            {
                return false;
            }
            if(filename.StartsWith("RoslynCodeGenerator", StringComparison.InvariantCultureIgnoreCase))
            {
                return false;
            }
            if(filename.StartsWith("CommandLine", StringComparison.InvariantCultureIgnoreCase))
            {
                return false;
            }
            if(filename.StartsWith("PostSharp", StringComparison.InvariantCultureIgnoreCase))
            {
                return false;
            }
            if(filename.StartsWith("DominatorTreeGen", StringComparison.InvariantCultureIgnoreCase))
            {
                return false;
            }
            if(filename.StartsWith("CommonServiceLocator", StringComparison.InvariantCultureIgnoreCase))
            {
                return false;
            }
            if(filename.StartsWith("Autofac", StringComparison.InvariantCultureIgnoreCase))
            {
                return false;
            }
            if(filename.StartsWith("Castle", StringComparison.InvariantCultureIgnoreCase))
            {
                return false;
            }
            if(filename.StartsWith("RazorEngine", StringComparison.InvariantCultureIgnoreCase))
            {
                return false;
            }
            if(filename.StartsWith("TaskFactoryLoader", StringComparison.InvariantCultureIgnoreCase))
            {
                return false;
            }
            // Mono overflows its stack testing some of this compression library's structs.
            if(filename.StartsWith("ZstdSharp", StringComparison.InvariantCultureIgnoreCase))
            {
                return false;
            }

            // Any name that reached this point is loaded.
            return true;
        }

        public void AssembliesFromPath(string path, bool searchInSubDirs = true)
        {
            // A null or empty path falls back to the directory holding the executing assembly.
            if (string.IsNullOrEmpty(path))
            {
                // The null-conditional yields null when that location has no directory, and the
                // null is passed on to the file search.
                path = new FileInfo(Assembly.GetExecutingAssembly().Location).Directory?.FullName;
            }
            SearchOption option = SearchOption.AllDirectories;
            if (!searchInSubDirs)
            {
                option = SearchOption.TopDirectoryOnly;
            }

            // Keeps search results ending in .dll or .exe (case-insensitive) and runs the name
            // filter before loading, so excluded files are never opened.
            foreach (string filename in LongFilenameHelper.GetFilesRecursively(path, "*.dll", option)
                .Select(x=> new {Path = x, Extension = Path.GetExtension(x)} )
                .Where(x=>x.Extension != null && (x.Extension.Equals(".dll", StringComparison.OrdinalIgnoreCase) || x.Extension.Equals(".exe", StringComparison.OrdinalIgnoreCase)))
                .Select(x=>x.Path))
            {
                if (AssemblyFilter(filename))
                {
                    Assembly assembly = LoadAssembly(filename);
                    if (assembly != null)
                    {
                        // Assemblies found again through repeated or overlapping scans are kept
                        // only once.
                        AddAssemblyIfNotExists(assembly);
                    }
                }
            }
        }

        /// <summary>
        /// Returns null instead of throwing; the caller skips null results.
        /// </summary>
        internal Assembly LoadAssembly(string filename)
        {
            try
            {
                Assembly assembly = Assembly.LoadFrom(filename);

                // GetTypes forces every type to load, so an assembly with unresolved dependencies
                // fails here with ReflectionTypeLoadException rather than later during the type
                // scan.
                int countOfTypes = assembly.GetTypes().Count();
                return assembly;
            }
            catch (ReflectionTypeLoadException exception)
            {
                // The loader exceptions list the individual type failures and are appended one per
                // line as an extra format argument.
                Logger.ErrorFormat(ErrorCodes.ERROR_ASSEMBLY_LOAD, filename, exception.ToString(), 
                    string.Join(System.Environment.NewLine, exception.LoaderExceptions.Select(x => x.ToString())));
            }
            catch (Exception exception)
            {
                Logger.ErrorFormat(ErrorCodes.ERROR_ASSEMBLY_LOAD, filename, exception.ToString());
            }
            return null;
        }

        private void AddAssemblyIfNotExists(Assembly assembly)
        {
            if (!_assemblies.Contains(assembly))
            {
                _assemblies.Add(assembly);
            }
        }
    }
}
