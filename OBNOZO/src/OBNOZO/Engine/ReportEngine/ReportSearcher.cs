/*
 * Finds concrete plugin types in the DLLs under a folder and creates one instance of each.
 * AssembliesFromPath walks the folder tree, skips DLLs by file name before loading them, and loads
 * the rest. It keeps the assemblies that the caller's predicate accepts in the instance's
 * assemblies list. GetReports then instantiates every public concrete type assignable to T.
 * Because that list lives on the instance and only grows, a later search on the same searcher also
 * rescans assemblies gathered earlier. Failures at each stage are logged and skipped, never
 * rethrown.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace OBNOZO.Engine.ReportEngine
{
    /// <summary>
    /// Used to find reports from a specified path
    /// </summary>
    public class ReportSearcher
    {
        private static readonly log4net.ILog Logger = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Accumulates accepted assemblies across AssembliesFromPath calls. AddAssembly keeps each
        /// Assembly object only once.
        /// </summary>
        readonly List<Assembly> assemblies = new List<Assembly>();
        
        /// <summary>
        /// Helper method to determine if the type is a concrete implementation of the supplied interface or base class.
        /// </summary>
        /// <param name="pluggedType">The type under inspection</param>
        /// <param name="pluginType">The base type or interface</param>
        public bool IsConcreteAndAssignableTo(Type pluggedType, Type pluginType)
        {
            // Both tests are needed: an abstract base class implementing the interface is
            // assignable but cannot be instantiated, and the interface type is assignable to
            // itself.
            return IsConcrete(pluggedType) && pluginType.IsAssignableFrom(pluggedType);
        }

        /// <summary>
        /// Helper method to determine if the type is a concrete implementation.
        /// </summary>
        /// <param name="type">The type under inspection</param>
        public bool IsConcrete(Type type)
        {
            // Static classes also report IsAbstract, so they are excluded too.
            return !type.IsAbstract && !type.IsInterface;
        }

        /// <summary>
        /// Returns fresh instances on every call, one per matching type. They are ordered by
        /// assembly discovery and then by type order within each assembly; if nothing matches, the
        /// list is empty.
        /// </summary>
        public IEnumerable<T> GetReports<T>(string path, Predicate<Assembly> assemblyFilter)
        {
            var reports = new List<T>();
            
            //Find all assemblies from the path that are not in the filter list
            AssembliesFromPath(path, assemblyFilter);

            //Search through all assembliees to find the concrete types of T
            foreach (var assembly in assemblies)
            {
                try
                {
                    // GetExportedTypes returns only public types, so an internal plugin class is
                    // never found. If this call throws, the outer catch skips the whole assembly.
                    foreach (var type in assembly.GetExportedTypes())
                    {
                        try
                        {
                            //make sure the type is not abstract and assignable to T
                            if (this.IsConcreteAndAssignableTo(type, typeof(T)))
                            {
                                // Activator.CreateInstance needs a public parameterless
                                // constructor. A type without one, or whose constructor throws, is
                                // logged and skipped, and the rest of the assembly is still
                                // scanned.
                                reports.Add((T)Activator.CreateInstance(type));
                            }
                        }
                        catch (Exception ex)
                        {
                            Logger.ErrorFormat("Unable to create instance of type {0}", ex.Message);
                        }
                    }
                }
                catch (Exception ex)
                {
                    Logger.ErrorFormat("Unable to create instance of type {0}", ex.Message);
                }
            }

            return reports;
        }

        /// <summary>
        /// GetReports already calls this itself. Calling it directly only adds to the list that the
        /// next GetReports on this instance scans.
        /// </summary>
        public void AssembliesFromPath(string path, Predicate<Assembly> assemblyFilter)
        {
            
            // The extension test is case-insensitive, so Foo.DLL counts, while Foo.dll.config has
            // the extension .config and is passed over. Subfolders are searched too.
            foreach (var name in LongFilenameHelper.GetFiles(path, SearchOption.AllDirectories)
                .Select(filepath => new { FilePath = filepath, Ext = Path.GetExtension(filepath) })
                .Where(x => string.Equals(x.Ext, ".dll", StringComparison.OrdinalIgnoreCase))
                .Select(x => x.FilePath))
            {
                // The name check runs before Assembly.LoadFrom, so excluded files are never loaded
                // into the process, unlike files rejected later by the predicate.
                if (ShouldIgnoreAssembly(name)== true)
                    continue;

                Assembly assembly = null;

                try
                {
                    // Failures here, such as a native DLL that is not a .NET assembly, are logged
                    // only at debug level, and the file is skipped.
                    assembly = Assembly.LoadFrom(name);
                }
                catch (Exception ex)
                {
                    Logger.DebugFormat("Assembly could not be loaded, reason: {0}", ex.Message);
                }

                // The caller's predicate sees the loaded assembly and can still reject it, for
                // example when its types fail to load.
                if (assembly != null && assemblyFilter(assembly) == true)
                    AddAssembly(assembly);
            }
        }

        /// <summary>
        /// Returns true to skip a file. It compares only the file name, case-insensitively. Most
        /// entries are prefixes, so log4net.dll and any file starting with log4net are skipped,
        /// while a few entries must match the whole name including .dll. The final System prefix
        /// skips every file whose name starts with System.
        /// </summary>
        bool ShouldIgnoreAssembly(string location)
        {
            var assemblyName = System.IO.Path.GetFileName(location);

            // GetFileName returns null only for a null path, and such a name is not skipped.
            if (assemblyName == null)
                return false;

            if (assemblyName.StartsWith("Microsoft.SharePoint.Client", StringComparison.InvariantCultureIgnoreCase) == true)
                return true;

            // DevExpress
            if (assemblyName.StartsWith("DevExpress", StringComparison.InvariantCultureIgnoreCase) == true)
                return true;

            //Try to remove any unnescessary assemblies
            if (assemblyName.StartsWith("DocumentFormat.OpenXml", StringComparison.InvariantCultureIgnoreCase) == true)
                return true;
            if (assemblyName.StartsWith("Microsoft.Vbe.Interop", StringComparison.InvariantCultureIgnoreCase) == true)
                return true;
            if (assemblyName.StartsWith("Microsoft.Office.Interop.Excel", StringComparison.InvariantCultureIgnoreCase) == true)
                return true;
            if (assemblyName.StartsWith("Microsoft.Office.Interop.Word", StringComparison.InvariantCultureIgnoreCase) == true)
                return true;
            if (assemblyName.StartsWith("Microsoft.Office.Interop.PowerPoint", StringComparison.InvariantCultureIgnoreCase) == true)
                return true;
            if (assemblyName.StartsWith("Microsoft.Office.Interop.Access", StringComparison.InvariantCultureIgnoreCase) == true)
                return true;
            if (assemblyName.StartsWith("Microsoft.Office.Client.Policy", StringComparison.InvariantCultureIgnoreCase) == true)
                return true;
            if (assemblyName.StartsWith("office.dll", StringComparison.InvariantCultureIgnoreCase) == true)
                return true;
            if (assemblyName.StartsWith("Remotion.Linq", StringComparison.InvariantCultureIgnoreCase) == true)
                return true;
            if (assemblyName.StartsWith("ICSharpCode.SharpZipLib", StringComparison.InvariantCultureIgnoreCase) == true)
                return true;
            if (assemblyName.StartsWith("log4net", StringComparison.InvariantCultureIgnoreCase) == true)
                return true;
            if (assemblyName.StartsWith("RazorEngine", StringComparison.InvariantCultureIgnoreCase) == true)
                return true;
            if (assemblyName.StartsWith("Aspose.Words", StringComparison.InvariantCultureIgnoreCase) == true)
                return true;
            if (assemblyName.Equals("Be.Stateless.Xml.Xslt.dll", StringComparison.InvariantCultureIgnoreCase) == true)
                return true;
            if (assemblyName.Equals("Be.Stateless.BizTalk.Dsl.Binding.dll", StringComparison.InvariantCultureIgnoreCase) == true)
                return true;
            if (assemblyName.Equals("System.Security.Cryptography.Algorithms.dll", StringComparison.InvariantCultureIgnoreCase) == true)
                return true;
            if (assemblyName.StartsWith("Aspose.Cells", StringComparison.InvariantCultureIgnoreCase) == true)
                return true;
            if (assemblyName.StartsWith("Microsoft.Vbe.Interop", StringComparison.InvariantCultureIgnoreCase) == true)
                return true;
            if (assemblyName.StartsWith("Newtonsoft.Json", StringComparison.InvariantCultureIgnoreCase) == true)
                return true;
            if (assemblyName.StartsWith("AngleSharp", StringComparison.InvariantCultureIgnoreCase) == true)
                return true;
            // Mono overflows its stack testing some of this compression library's structs.
            if (assemblyName.StartsWith("ZstdSharp", StringComparison.InvariantCultureIgnoreCase) == true)
                return true;
            if (assemblyName.StartsWith("RtfPipe", StringComparison.InvariantCultureIgnoreCase) == true)
                return true;
            if (assemblyName.StartsWith("Microsoft.Office.Interop.Excel", StringComparison.InvariantCultureIgnoreCase) == true)
                return true;
            if (assemblyName.StartsWith("Karenq", StringComparison.InvariantCultureIgnoreCase) == true)
                return true;
            if (assemblyName.StartsWith("System.Collections.Immutable", StringComparison.InvariantCultureIgnoreCase) == true)
                return true;
            if (assemblyName.StartsWith("System.Reflection.Metadata", StringComparison.InvariantCultureIgnoreCase) == true)
                return true;
            if (assemblyName.StartsWith("System.Runtime", StringComparison.InvariantCultureIgnoreCase) == true)
                return true;
            if (assemblyName.StartsWith("System.Threading.Tasks", StringComparison.InvariantCultureIgnoreCase) == true)
                return true;
            if (assemblyName.StartsWith("Microsoft.CodeAnalysis", StringComparison.InvariantCultureIgnoreCase) == true)
                return true;

            if (assemblyName.StartsWith("System", StringComparison.InvariantCultureIgnoreCase) == true)
                return true;

            return false;
        }

        /// <summary>
        /// Contains prevents adding the same Assembly object twice, for example when one folder is
        /// searched twice with one searcher.
        /// </summary>
        private void AddAssembly(Assembly assembly)
        {
            if(!assemblies.Contains(assembly))
                assemblies.Add(assembly);
        }
    }
}
