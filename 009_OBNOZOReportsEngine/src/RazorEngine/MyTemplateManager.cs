using System;
using System.Collections.Concurrent;
using System.Reflection;
using System.IO;
using RazorEngine.Templating;
using System.Text;
using System.Collections.Generic;

namespace  OBNOZO.Reports.Engine.RazorEngine
{
    public class MyTemplateManager : ITemplateManager
    {
        private ConcurrentDictionary<string, Assembly> assemblies = new ConcurrentDictionary<string, Assembly>();

        public ITemplateSource Resolve(ITemplateKey key)
        {
            return new LoadedTemplateSource(FindResource(key.Name, Encoding.Default));
        }

        public ITemplateKey GetKey(string name, ResolveType resolveType, ITemplateKey context)
        {
            return new NameOnlyTemplateKey(name, resolveType, context);
        }

        public void AddDynamic( ITemplateKey key, ITemplateSource source)
        {
            // dynamic templates are not supported
        }

        private string FindResource(string templateName, Encoding encoding)
        {
            string endsWith = templateName.Replace('/', '.');
            foreach (var assem in assemblies.Values)
            {
                var resource = assem.GetManifestResourceNames();
                foreach (var res in resource)
                {
                    if (res.EndsWith(endsWith, StringComparison.InvariantCultureIgnoreCase))
                    {
                        return new StreamReader(assem.GetManifestResourceStream(res)).ReadToEnd();
                    }
                }
            }
                return null;
        }

        internal void RegisterAssembly(Assembly assembly)
        {
            if (!assemblies.ContainsKey(assembly.FullName))
            {
                assemblies.TryAdd(assembly.FullName, assembly);
            }
        }
    }
}
