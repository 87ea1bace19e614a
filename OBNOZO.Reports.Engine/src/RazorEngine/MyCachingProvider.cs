/*
 * Caches compiled Razor templates for RazorEngine in two levels: first the template key's unique
 * string, then the model type. A null or dynamic model type is stored under DynamicObject, so all
 * dynamic models share one entry. CacheTemplate stores a template under its model type and also
 * under the generic argument of its base class when that differs, and TryRetrieveTemplate needs
 * both levels to match. Compiled template types are loaded through a TypeLoader built over
 * AssemblyCache, and Dispose releases that loader.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Dynamic;
using System.Reflection;
using RazorEngine.Templating;

namespace OBNOZO.Reports.Engine.RazorEngine
{
    public class MyCachingProvider : ICachingProvider
    {
        private readonly TypeLoader _loader;

        // cache by content of the template + optionally the model type
        private readonly ConcurrentDictionary<string, ConcurrentDictionary<Type, ICompiledTemplate>> Cache 
            = new ConcurrentDictionary<string, ConcurrentDictionary<Type, ICompiledTemplate>>();

        /// <summary>
        /// Handed to the TypeLoader in the constructor and not read elsewhere in this class.
        /// </summary>
        private readonly ConcurrentBag<Assembly> AssemblyCache 
            = new ConcurrentBag<Assembly>();

        public MyCachingProvider()
        {
            _loader = new TypeLoader(AppDomain.CurrentDomain, AssemblyCache);
        }

        /// <summary>
        /// Gets the <see cref="TypeLoader"/> which is used to load compiled templates into the current <see cref="AppDomain"/>.
        /// </summary>
        public TypeLoader TypeLoader
        {
            get { return _loader; }
        }

        /// <summary>
        /// Any type implementing IDynamicMetaObjectProvider, such as ExpandoObject, maps to
        /// DynamicObject, as does null.
        /// </summary>
        public static Type GetModelTypeKey(Type modelType)
        {
            if (modelType == null || typeof(IDynamicMetaObjectProvider).IsAssignableFrom(modelType))
                return typeof(DynamicObject);
            return modelType;
        }

        /// <summary>
        /// Adds a new inner dictionary for an unseen key. For a known key it adds or overwrites the
        /// entry for this model type, leaving other model types of the same template in place.
        /// </summary>
        private void CacheTemplateWithKey(ICompiledTemplate template, ITemplateKey templateKey, Type key)
        {
            var cacheKey = templateKey.GetUniqueKeyString();
            Cache.AddOrUpdate(cacheKey,
                new Func<string, ConcurrentDictionary<Type, ICompiledTemplate>>(
                    (s) => new ConcurrentDictionary<Type, ICompiledTemplate>(new Dictionary<Type, ICompiledTemplate> {{key, template}})),
                (s, d) =>
                {
                    d.AddOrUpdate(key,
                        template,
                        (type, t) => template);
                    return d;
                });
        }

        public void CacheTemplate(ICompiledTemplate template, ITemplateKey templateKey)
        {
            var key = GetModelTypeKey(template.ModelType);
            CacheTemplateWithKey(template, templateKey, key);

            // Also cache with the model type from the generic parameter of the template if different.
            var templateTypeArgs = template.TemplateType.BaseType.GetGenericArguments();
            // A template compiled with a dynamic model but typed base class can then be found
            // under either type.
            if (templateTypeArgs.Length != 0 && GetModelTypeKey(templateTypeArgs[0]) != key)
            {
                CacheTemplateWithKey(template, templateKey, GetModelTypeKey(templateTypeArgs[0]));
            }
        }

        public bool TryRetrieveTemplate(ITemplateKey templateKey, Type modelType, out ICompiledTemplate compiledTemplate)
        {
            compiledTemplate = null;

            var resolvedContentKey = templateKey.GetUniqueKeyString();
            var modelTypeKey = GetModelTypeKey(modelType);

            ConcurrentDictionary<Type, ICompiledTemplate> contentCache;
            // Returns false with a null template when either the key or the model type is missing.
            return Cache.TryGetValue(resolvedContentKey, out contentCache) 
                && contentCache.TryGetValue(modelTypeKey, out compiledTemplate);
        }

        public void Dispose()
        {
            _loader.Dispose();
        }
    }
}
