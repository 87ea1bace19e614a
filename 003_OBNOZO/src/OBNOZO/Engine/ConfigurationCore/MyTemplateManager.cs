/*
 * Supplies Razor template source text read from manifest resources of registered assemblies.
 * RegisterAssembly must be called before Resolve can find a template stored in that assembly.
 * Resolve turns the template name into a resource-name suffix, scans each registered assembly's
 * resource names, and wraps the first match's text in a LoadedTemplateSource. Keys carry only
 * name, resolve type and context, and AddDynamic keeps nothing.
 */
namespace OBNOZO.Engine.ConfigurationCore
{
    using System;
    using System.Collections.Concurrent;
    using System.Collections.Generic;
    using System.IO;
    using System.Reflection;
    using System.Text;
    using RazorEngine.Compilation;
    using RazorEngine.Configuration;
    using RazorEngine.Templating;

    public class MyTemplateManager : ITemplateManager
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

        #region ITemplateManager Members
        public ITemplateSource Resolve(ITemplateKey key)
        {
            string text = GetTemplateSource(key.Name, System.Text.Encoding.Default);

            ITemplateSource templateSource = new LoadedTemplateSource(text);
            return templateSource;
        }

        public ITemplateKey GetKey(string name, ResolveType resolveType, ITemplateKey context)
        {
            ITemplateKey key = new NameOnlyTemplateKey(name, resolveType, context);

            return key;
        }

        public void AddDynamic(ITemplateKey key, ITemplateSource source)
        {
        }

        #endregion

        #region Helper methods
        private string GetTemplateSource(string name, Encoding encoding)
        {
            // RazorEngine is trying to find the file with path that has "/", but resource keys have "."
            string key = name.Replace('/', '.');

            foreach (Assembly dll in _dllList.Values)
            {
                foreach (string a in dll.GetManifestResourceNames())
                {
                    // This is a case-insensitive suffix test: the name Views/Report.cshtml becomes
                    // Views.Report.cshtml and matches any resource ending in that text, and the
                    // first hit in dictionary enumeration order wins.
                    if (a.EndsWith(key, StringComparison.InvariantCultureIgnoreCase))
                    {
                        Stream stream = dll.GetManifestResourceStream(a);

                        StreamReader sr = new StreamReader(stream);
                        return sr.ReadToEnd();
                    }
                }
            }

            // A name that no registered assembly holds yields null, which Resolve passes into
            // LoadedTemplateSource unchanged.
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
