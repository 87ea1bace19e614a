/*
 * Static caches shared by every caller in the process, keyed by type, package, string or object,
 * plus a bag for a cached application. CleanUp empties the caches it lists and nulls the bag, so
 * stale entries from one analysis do not reach the next.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using OBNOZO.Sdk.Dependencies;
using OBNOZO.Sdk.Model;

namespace OBNOZO.Sdk.Cache
{
    public static class SDKCache
    {
        public static readonly IDictionary<Type, object> childsOfTypeCache = new Dictionary<Type, object>();

        public static readonly Dictionary<IPackage, Dictionary<Type, object>> childsOfTypeInPackageCache = new Dictionary<IPackage, Dictionary<Type, object>>();

        public static readonly IDictionary<Type, IEnumerable<IDependencyInformationProvider>> TargetDependencyCache = new Dictionary<Type, IEnumerable<IDependencyInformationProvider>>();

        public static readonly IDictionary<string, IEnumerable<object>> SolutionEnumerableCache = new Dictionary<string, IEnumerable<object>>();
        public static readonly IDictionary<object, IEnumerable<object>> SolutionTargetDependencyCache = new Dictionary<object, IEnumerable<object>>();
        public static readonly ConcurrentDictionary<string, Regex> RegexCache = new ConcurrentDictionary<string, Regex>();

        /// <summary>
        /// Clears each cache in place because the fields are readonly; callers holding a reference
        /// see the emptied instance.
        /// </summary>
        public static void CleanUp()
        {
            CachedApplication = null;
            CleanUpDictionary(childsOfTypeCache);
            CleanUpDictionary(childsOfTypeInPackageCache);
            CleanUpDictionary(RegexCache);
            CleanUpDictionary(TargetDependencyCache);
            CleanUpDictionary(SolutionEnumerableCache);
            CleanUpDictionary(SolutionTargetDependencyCache);
        }

        /// <summary>
        /// Generic so that one helper fits every key and value type; a null dictionary is skipped.
        /// </summary>
        private static void CleanUpDictionary<T, X>(IDictionary<T, X> childsOfTypeCache)
        {
            if (childsOfTypeCache != null)
            {
                childsOfTypeCache.Clear();
            }
        }

        /// <summary>
        /// CleanUp sets this back to null, so readers must handle a null bag.
        /// </summary>
        public static ConcurrentBag<object> CachedApplication = null;
    }
}
