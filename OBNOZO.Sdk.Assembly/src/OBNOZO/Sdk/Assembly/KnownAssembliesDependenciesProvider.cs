/*
 * Maps references found in analyzed binaries to external dependency records, recognizing known
 * platform assemblies listed in embedded configuration resources. A static constructor fills one
 * shared dictionary, keyed by file name, before any member runs. Each key lists one entry per
 * version whose resource names that file, in load order 16, 15, 14. GetKnownDependency picks the
 * entry that matches a reference's major version, falls back to name prefixes, and otherwise
 * returns an unflagged dependency.
 */
using System;
using System.Collections.Generic;

using OBNOZO.Sdk.Dependencies;
using OBNOZO.Sdk.Model;
using System.Xml;
using System.Linq;
using OBNOZO.Sdk.Helpers;

namespace OBNOZO.Sdk.Assembly
{
    public class KnownAssembliesDependenciesProvider : IKnownDependenciesProvider
    {
        static Dictionary<string, List<KnownAssembly>> assemblies;

        static KnownAssembliesDependenciesProvider()
        {
            assemblies = new Dictionary<string, List<KnownAssembly>>();

            LoadAssemblies(Resources.DependencyAssemblyResources.SharepointConfiguration16, 16);
            LoadAssemblies(Resources.DependencyAssemblyResources.SharepointConfiguration15, 15);
            LoadAssemblies(Resources.DependencyAssemblyResources.SharepointConfiguration14, 14);
        }

        /// <summary>
        /// Each Assembly element adds one entry. An element missing FileName or FullName throws
        /// inside the inner try and is skipped, and a resource that fails to parse adds nothing for
        /// its version. The dictionary may therefore be partial, but it is never null.
        /// </summary>
        private static void LoadAssemblies(string resourceFile, int version)
        {
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(resourceFile);
                foreach (XmlNode node in doc.SelectNodes("/SharePointConfiguration/Assemblies/Assembly"))
                {
                    try
                    {
                        string name = node.Attributes["FileName"].Value;

                        KnownAssembly known = new KnownAssembly();
                        known.FileName = name;
                        known.FullName = node.Attributes["FullName"].Value;
                        known.Version = version;

                        if (assemblies.ContainsKey(name))
                        {
                            assemblies[name].Add(known);
                        }
                        else
                        {
                            assemblies.Add(name, new List<KnownAssembly>() { known });
                        }
                    }
                    catch
                    {

                    }
                }
            }
            catch (Exception)
            {

            }
        }

        public IDependencyInformationProvider GetKnownDependency(Type type, string id, string targetDisplayName)
        {
            if (type == typeof(AssemblyFile))
            {
                AssemblyHelper.InternalAssemblyName assemblyName = new AssemblyHelper.InternalAssemblyName(id);

                if (assemblies.ContainsKey(assemblyName.Name))
                {
                    // For an id whose parsed major version is 15 and whose name is a key, the
                    // first entry with Version 15 is returned with its FullName as both id and
                    // display name. If that name is listed only under 14 and 16, the reference is
                    // still flagged true but keeps its own id, passed through
                    // DependencyHelper.MakeSafeID.
                    var found = assemblies[assemblyName.Name].FirstOrDefault(a => a.Version == assemblyName.Version.Major);

                    if (found != null)
                    {
                        return new ExternalDependency(type, found.FullName, found.FullName, true);
                    }
                    else
                    {
                        return new ExternalDependency(type, MakeIdSafe(id), id, true);
                    }
                }
                else
                {
                    if (id.StartsWith("Microsoft.SharePoint") || id.StartsWith("System.") || id.StartsWith("Microsoft.Web") || id.StartsWith("System,") || id.StartsWith("Microsoft.Office.") || id.StartsWith("Microsoft.Office.Server") || id.StartsWith("mscorlib"))
                    {
                        string nid = AssemblyHelper.GetNormalizedAssemblyName(id);
                        return new ExternalDependency(type, nid, nid, true);
                    }
                }

            }

            // Reached for any type other than AssemblyFile and for unknown names without a listed
            // prefix. Only this path keeps targetDisplayName and passes false.
            return new ExternalDependency(type, MakeIdSafe(id), targetDisplayName, false);


        }

        private string MakeIdSafe(string id)
        {
            return DependencyHelper.MakeSafeID(id);
        }

        /// <summary>
        /// Returns true when the parsed name is a key under any loaded version, without checking
        /// the version number.
        /// </summary>
        public static bool IsSharePointAssembly(string fullAssemblyName)
        {
            AssemblyHelper.InternalAssemblyName assemblyName = new AssemblyHelper.InternalAssemblyName(fullAssemblyName);

            if (assemblies.ContainsKey(assemblyName.Name))
            {
                return true;
            }
            else
            {
                return false;
            }
        }
    }
}
