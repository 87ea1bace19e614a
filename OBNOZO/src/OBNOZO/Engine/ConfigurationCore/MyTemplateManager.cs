/*
 * Supplies Razor template source text read from manifest resources of registered assemblies.
 * RegisterAssembly must be called before Resolve can find a template stored in that assembly.
 * Resolve turns the template name into a resource-name suffix, scans each registered assembly's
 * resource names, and returns the first match's text.
 */
namespace OBNOZO.Engine.ConfigurationCore
{
    using System;
    using System.Collections.Concurrent;
    using System.Collections.Generic;
    using System.IO;
    using System.Reflection;
    using System.Text;
    using RazorEngine.Templating;

    public class MyTemplateManager : ITemplateResolver
    {
        #region Fields
        /// <summary>
        /// Keyed by assembly full name, so registering the same assembly twice keeps a single
        /// entry.
        /// </summary>
        private ConcurrentDictionary<string, Assembly> _dllList = new ConcurrentDictionary<string, Assembly>();
        #endregion

        #region Constructor
        public MyTemplateManager()
        {
        }
        #endregion

        #region ITemplateResolver Members
        public string Resolve(string name)
        {
            return GetTemplateSource(name, System.Text.Encoding.Default);
        }

        #endregion

        #region Helper methods
        private string GetTemplateSource(string name, Encoding encoding)
        {
            // RazorEngine is trying to find the file with path that has "/", but resource keys have "."
            // A leading "~" (the application root of a path) is dropped.
            string key = name.TrimStart('~').Replace('/', '.');

            foreach (Assembly dll in _dllList.Values)
            {
                foreach (string a in dll.GetManifestResourceNames())
                {
                    // This is a case-insensitive suffix test: the name Views/Report.cshtml becomes
                    // Views.Report.cshtml and matches any resource ending in that text, and the
                    // first hit in dictionary enumeration order wins.
                    if (a.EndsWith(key, StringComparison.InvariantCultureIgnoreCase))
                    {
                        using (Stream stream = dll.GetManifestResourceStream(a))
                        using (StreamReader sr = new StreamReader(stream))
                        {
                            return sr.ReadToEnd();
                        }
                    }
                }
            }

            // A name that no registered assembly holds yields null.
            return null; // file not found!
        }

        internal void RegisterAssembly(Assembly assembly)
        {
            if (!_dllList.ContainsKey(assembly.FullName))
            {
                _dllList.TryAdd(assembly.FullName, assembly);
            }
        }

        #endregion
    }
}
