/*
 * Lists the file extensions accepted by the discovered model part loaders, discovering them once
 * and caching the result as strings.
 */
namespace OBNOZO.Engine.Analysis.ModelLoader
{
    #region

    using OBNOZO.Sdk;

    using System.Collections.Generic;
    using System.Linq;

    #endregion

    public static class LoadableExtensions
    {
        internal static List<string> cachedValues = new List<string>();
        // the list of extensions supported by the OBNOZO framework
        public static string[] Values
        {
            get
            {
                // Each call returns a new array copy. If discovery finds no extensions, the cache
                // stays empty and discovery runs again on the next call.
                if (ArrayHelpers.HasItems(cachedValues))
                {
                    return cachedValues.ToArray();
                }

                var loader = new ModelLoaderDiscovery();

                var orderedTypelist = loader.LoadModelLoaders().OfType<IModelPartLoader>();

                // merge lists
                cachedValues = orderedTypelist.SelectMany(p => p.LoadableExtensions()).ToList();
                cachedValues = cachedValues.Select(p => p.ToString()).ToList();

                return cachedValues.ToArray();
            }
        }
    }
}
