/*
 * Resolves template names to the text of manifest resources embedded in assemblies registered with
 * RegisterAssembly. A name is matched case-insensitively against the end of each resource name
 * after slashes become dots. Assemblies are searched in the dictionary's enumeration order, so
 * when several resources match, which one wins is not fixed.
 */
using System;
using System.Collections.Concurrent;
using System.Reflection;
using System.IO;
using RazorEngine.Templating;
using System.Text;
using System.Collections.Generic;

namespace  OBNOZO.Reports.Engine.RazorEngine
{
    public class MyTemplateManager : ITemplateResolver
    {
        private ConcurrentDictionary<string, Assembly> assemblies = new ConcurrentDictionary<string, Assembly>();

        /// <summary>
        /// Gives the text of the first manifest resource, in the registered assemblies, whose name
        /// ends with the template name; null when none does.
        /// </summary>
        public string Resolve(string name)
        {
            return FindResource(name, Encoding.Default);
        }

        private string FindResource(string templateName, Encoding encoding)
        {
            // "Pages/Main.cshtml" becomes "Pages.Main.cshtml", which matches a resource such as
            // "X.Pages.Main.cshtml".
            string endsWith = templateName.Replace('/', '.');
            foreach (var assem in assemblies.Values)
            {
                var resource = assem.GetManifestResourceNames();
                foreach (var res in resource)
                {
                    if (res.EndsWith(endsWith, StringComparison.InvariantCultureIgnoreCase))
                    {
                        using (var reader = new StreamReader(assem.GetManifestResourceStream(res)))
                        {
                            return reader.ReadToEnd();
                        }
                    }
                }
            }
                return null;
        }

        internal void RegisterAssembly(Assembly assembly)
        {
            // Keyed by full name, so registering the same assembly again is ignored.
            if (!assemblies.ContainsKey(assembly.FullName))
            {
                assemblies.TryAdd(assembly.FullName, assembly);
            }
        }
    }
}
