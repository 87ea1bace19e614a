/*
 * Keeps compiled Razor templates in memory, keyed first by each template's unique key string and
 * then by the model type it serves. CacheTemplate files a template under its normalized model type
 * and, when the template's generic base class names a different model argument, under that
 * argument as well. TryRetrieveTemplate normalizes the requested model type the same way before
 * looking it up. Every newly filed template's assembly goes into a bag shared with the TypeLoader,
 * and disposing the provider disposes that loader.
 */
namespace OBNOZO.Engine.ConfigurationCore
{
    using RazorEngine.Templating;
    using System;
    using System.Collections.Concurrent;
    using System.Dynamic;
    using System.Reflection;

    /// <summary>
    /// The in-memory caching provider.
    /// </summary>
    public class MyCachingProvider : ICachingProvider
    {
        /// <summary>
        /// Stores the underlying type loader.
        /// </summary>
        private readonly TypeLoader typeLoader;


        /// <summary>
        /// Stores the cache itself.
        /// </summary>
        private readonly ConcurrentDictionary<string, ConcurrentDictionary<Type, ICompiledTemplate>> cache = new ConcurrentDictionary<string, ConcurrentDictionary<Type, ICompiledTemplate>>();

        /// <summary>
        /// A collection of all known assemblies.
        /// </summary>
        private readonly ConcurrentBag<Assembly> assemblies = new ConcurrentBag<Assembly>();

        /// <summary>
        /// Initialisies a new instance of the <see cref="MyCachingProvider"/> class.
        /// </summary>
        public MyCachingProvider()
        {
            // The loader receives the same bag instance that AddToCache later adds template
            // assemblies to.
            this.typeLoader = new TypeLoader(AppDomain.CurrentDomain, this.assemblies);
        }

        /// <summary>
        /// Gets the type loader.
        /// </summary>
        public TypeLoader TypeLoader
        {
            get { return this.typeLoader; }
        }


        /// <summary>
        /// Gets the model type.
        /// </summary>
        /// <param name="modelType">The source model type.</param>
        /// <returns>The model type.</returns>
        public static Type GetModelTypeKey(Type modelType)
        {
            // Null and every dynamic model type (for example ExpandoObject, which implements
            // IDynamicMetaObjectProvider) map to DynamicObject, so all dynamic models share one
            // cache slot; any other type is its own key.
            return modelType == null || typeof(IDynamicMetaObjectProvider).IsAssignableFrom(modelType) ?
                typeof(DynamicObject) : modelType;
        }

        /// <summary>
        /// Stores a compiled template in the cache for the given model type.
        /// </summary>
        /// <param name="compiledTemplate">The compiled template.</param>
        /// <param name="templateKey">The template key.</param>
        /// <param name="modelType">The model type.</param>
        private void AddToCache(ICompiledTemplate compiledTemplate, ITemplateKey templateKey, Type modelType)
        {
            // A new key gets a fresh inner map holding this model type; an existing key has the
            // model type added to or replaced in its inner map. The assembly is added to the bag
            // only when the model type had no entry, so replacing a template does not add its
            // assembly again.
            var key = templateKey.GetUniqueKeyString();
            cache.AddOrUpdate(
                key,
                k =>
                {
                    // AddOrUpdate factories can run more than once when calls race, so the bag may
                    // end up holding the same assembly more than once.
                    this.assemblies.Add(compiledTemplate.TemplateAssembly);
                    var templates = new ConcurrentDictionary<Type, ICompiledTemplate>();
                    // The inner map is brand new, so this always adds and the update lambda never
                    // runs.
                    templates.AddOrUpdate(modelType, compiledTemplate, (t, existing) => compiledTemplate);
                    return templates;
                },
                (k, templates) =>
                {
                    templates.AddOrUpdate(
                        modelType,
                        t =>
                        {
                            this.assemblies.Add(compiledTemplate.TemplateAssembly);
                            return compiledTemplate;
                        },
                        (t, existing) => compiledTemplate);
                    return templates;
                });
        }

        /// <summary>
        /// Caches a template.
        /// </summary>
        /// <param name="template">The compiled template.</param>
        /// <param name="templateKey">The template key.</param>
        public void CacheTemplate(ICompiledTemplate template, ITemplateKey templateKey)
        {
            var modelKey = GetModelTypeKey(template.ModelType);
            AddToCache(template, templateKey, modelKey);

            // For a generic base such as TemplateBase<MyModel>, the first generic argument is the
            // model type the template class was compiled against; a non-generic base gives an
            // empty array and the second entry is skipped.
            var genericArguments = template.TemplateType.BaseType.GetGenericArguments();
            // Example: ModelType null gives key DynamicObject, while a base of
            // TemplateBase<MyModel> gives MyModel, so the template is filed under both; if
            // ModelType were MyModel, both keys match and it is filed once.
            if (genericArguments.Length != 0 && GetModelTypeKey(genericArguments[0]) != modelKey)
            {
                // Filed under the argument type's key, the key a lookup with exactly that model
                // type uses, so it finds the same compiled template.
                AddToCache(template, templateKey, GetModelTypeKey(genericArguments[0]));
            }
        }

        /// <summary>
        /// Gets a cached template for the specified key (returns null if it does not exist).
        /// </summary>
        /// <param name="templateKey">The template key.</param>
        /// <param name="modelType">The model type.</param>
        /// <param name="compiledTemplate">The cached template (null if it does not exist).</param>
        /// <returns>True if compiled template was found for the key otherwise false.</returns>
        public bool TryRetrieveTemplate(ITemplateKey templateKey, Type modelType, out ICompiledTemplate compiledTemplate)
        {
            compiledTemplate = null;
            var key = templateKey.GetUniqueKeyString();
            var modelKey = GetModelTypeKey(modelType);

            ConcurrentDictionary<Type, ICompiledTemplate> tmpls;
            // Both lookups must succeed; an unknown key, or a known key with no entry for this
            // model type, returns false and leaves compiledTemplate null.
            return cache.TryGetValue(key, out tmpls)
                   && tmpls.TryGetValue(modelKey, out compiledTemplate);
        }

        /// <summary>
        /// Disposes the current caching provider.
        /// </summary>
        public void Dispose()
        {
            // Only the type loader is released; the cache and the assembly bag keep their
            // references.
            this.typeLoader.Dispose();
        }
    }
}
