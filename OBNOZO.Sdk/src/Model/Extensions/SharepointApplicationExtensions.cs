/*
 * Locates elements of a SharePoint application or package by type or id. It memoizes the results
 * in static dictionaries held by SDKCache, so repeated passes do not walk Enumerated again. Each
 * lookup locks the dictionary it touches, fills a missing entry on first request, then answers
 * from the stored sequence. TargetDependencyCache is shared by FindTargetDependencies,
 * FindElementsOfType and both FindTargetDependency overloads and keyed by type alone; the package
 * overload only reads it, so an entry always holds the whole application's elements.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using OBNOZO.Sdk.Cache;
using OBNOZO.Sdk.Dependencies;
using OBNOZO.Sdk.Utilities;

namespace OBNOZO.Sdk.Model.Extensions
{
    public static class SharepointApplicationExtensions
    {
        /// <summary>
        /// Builds the list of application.Enumerated elements assignable to TType once per TType.
        /// The key is the type only, so a later call with a different application still gets the
        /// list from the first call.
        /// </summary>
        public static IEnumerable<TType> ChildsOfType<TType>(this ISharePointApplication application)
        {
            lock (SDKCache.childsOfTypeCache)
            {
                if (!SDKCache.childsOfTypeCache.ContainsKey(typeof(TType)))
                {
                    SDKCache.childsOfTypeCache.Add(typeof(TType),
                                                   application.Enumerated.OfType<TType>().ToList());
                }

                return SDKCache.childsOfTypeCache[typeof(TType)] as IEnumerable<TType>;
            }
        }

        /// <summary>
        /// Uses a two-level cache, first by package and then by type. An unknown package gets a new
        /// inner dictionary, and a known package that lacks this type gets the list added to its
        /// existing dictionary. The fresh list is returned directly, and later calls return the
        /// stored copy.
        /// </summary>
        public static IEnumerable<TType> ChildsOfType<TType>(this IPackage package)
        {
            lock (SDKCache.childsOfTypeInPackageCache)
            {
                Dictionary<Type, object> typesList = null;
                if (SDKCache.childsOfTypeInPackageCache.ContainsKey(package))
                {
                    typesList = SDKCache.childsOfTypeInPackageCache[package];

                    if (typesList.ContainsKey(typeof(TType)))
                    {
                        return typesList[typeof(TType)] as IEnumerable<TType>;
                    }
                }

                var list = package.Enumerated.OfType<TType>().ToList();
                if (typesList != null)
                {
                    typesList.Add(typeof(TType), list);
                }
                else
                {
                    typesList = new Dictionary<Type, object>();
                    typesList.Add(typeof(TType), list);
                    SDKCache.childsOfTypeInPackageCache.Add(package, typesList);
                }

                return list;
            }
        }

        /// <summary>
        /// Reuses the ConcurrentBag from ObjectIterator while SDKCache.CachedApplication is set.
        /// includeProperties only takes effect when a new iterator runs, which happens on the first
        /// call or when useCache is false, so a bag built without properties comes back unchanged
        /// even if true is passed later.
        /// </summary>
        public static ConcurrentBag<object> AsEnumerable(this ISharePointApplication application,
                                                         bool includeProperties = false,
                                                         bool useCache = true)
        {
            Contract.RequiresArgumentNonNull(() => application, application);

            if (SDKCache.CachedApplication == null || !useCache)
            {
                SDKCache.CachedApplication = new ObjectIterator(application, includeProperties).GetEnumerator();
            }

            return SDKCache.CachedApplication;
        }

        /// <summary>
        /// Matches the exact runtime type, so subclasses of type are excluded, then keeps only
        /// IDependencyInformationProvider elements. ToList makes the cached entry a fixed snapshot.
        /// </summary>
        private static IEnumerable<IDependencyInformationProvider> InferElementsOfType(this ISharePointApplication application, Type type)
        {
            return application.Enumerated.Where(element => element.GetType() == type).OfType<IDependencyInformationProvider>().ToList();
        }

        /// <summary>
        /// This sequence is not materialized, so each enumeration filters package.Enumerated
        /// again.
        /// </summary>
        private static IEnumerable<IDependencyInformationProvider> InferElementsOfType(this IPackage package, Type type)
        {
            return package.Enumerated.Where(element => element.GetType() == type).OfType<IDependencyInformationProvider>();
        }

        public static IEnumerable<IDependencyInformationProvider> FindTargetDependencies(this ISharePointApplication application,
                                                                                          Type targetElementType,
                                                                                          string id,
                                                                                          string targetDisplayName,
                                                                                          IKnownDependenciesProvider knownDependenciesProvider)
        {
            lock (SDKCache.TargetDependencyCache)
            {
                if (!SDKCache.TargetDependencyCache.ContainsKey(targetElementType))
                {
                    SDKCache.TargetDependencyCache.Add(targetElementType, 
                                                       InferElementsOfType(application, targetElementType));
                }

                // Where is deferred, so the id filter runs when the caller enumerates the result,
                // after the lock has been released.
                IEnumerable<IDependencyInformationProvider> result
                    = SDKCache.TargetDependencyCache[targetElementType].Where(element => element.IsSameId(id));

                if (result != null)
                {
                    return result;
                }
            }

            return new List<IDependencyInformationProvider>();
        }

        /// <summary>
        /// Returns the whole cached sequence for targetElementType and fills it from the
        /// application on first request.
        /// </summary>
        public static IEnumerable<IDependencyInformationProvider> FindElementsOfType(this ISharePointApplication application,
            Type targetElementType)
        {
            lock (SDKCache.TargetDependencyCache)
            {
                if (!SDKCache.TargetDependencyCache.ContainsKey(targetElementType))
                {
                    SDKCache.TargetDependencyCache.Add(targetElementType, 
                                                       InferElementsOfType(application, targetElementType));
                }

                return SDKCache.TargetDependencyCache[targetElementType];
            }
        }

        /// <summary>
        /// Returns the first element of targetElementType, cached or else from the package, whose
        /// IsSameId accepts id. If none matches or the lookup throws, the known-dependencies provider
        /// is asked with the type, id and display name. With no provider, the result is null.
        /// </summary>
        public static IDependencyInformationProvider FindTargetDependency(this IPackage package,
                                                                          Type targetElementType,
                                                                          string id,
                                                                          string targetDisplayName,
                                                                          IKnownDependenciesProvider knownDependenciesProvider)
        {
            try
            {
                lock (SDKCache.TargetDependencyCache)
                {
                    IEnumerable<IDependencyInformationProvider> elements;
                    if (SDKCache.TargetDependencyCache.ContainsKey(targetElementType))
                    {
                        elements = SDKCache.TargetDependencyCache[targetElementType];
                    }
                    else
                    {
                        // The package's elements are searched without being stored, so the
                        // shared entry for a type is only filled from the whole application.
                        elements = InferElementsOfType(package, targetElementType);
                    }

                    IDependencyInformationProvider result
                        = elements.FirstOrDefault(element => element.IsSameId(id));

                    if (result != null)
                    {
                        return result;
                    }
                }
            }
            catch
            {
                
            }

            if (knownDependenciesProvider != null)
            {
                return knownDependenciesProvider.GetKnownDependency(targetElementType, id, targetDisplayName);
            }

            return null;
        }

        /// <summary>
        /// _cacheHits counts the application overload's cache hits, and _knownDependencyLookups
        /// counts the calls it hands to the known-dependencies provider.
        /// </summary>
        static int _cacheHits;
        static int _knownDependencyLookups;
        public static IDependencyInformationProvider FindTargetDependency(this ISharePointApplication application,
                                                                          Type targetElementType,
                                                                          string id,
                                                                          string targetDisplayName,
                                                                          IKnownDependenciesProvider knownDependenciesProvider = null)
        {
            try
            {
                lock (SDKCache.TargetDependencyCache)
                {
                    if (!SDKCache.TargetDependencyCache.ContainsKey(targetElementType))
                    {
                        SDKCache.TargetDependencyCache.Add(targetElementType, 
                                                           InferElementsOfType(application, targetElementType));
                    }

                    IDependencyInformationProvider result
                        = SDKCache.TargetDependencyCache[targetElementType].FirstOrDefault(element => element.IsSameId(id));

                    if (result != null)
                    {
                        _cacheHits++;
                        return result;
                    }
                }
            }
            catch
            {
                
            }

            if (knownDependenciesProvider != null)
            {
                _knownDependencyLookups++;
                return knownDependenciesProvider.GetKnownDependency(targetElementType, id, targetDisplayName);
            }

            return null;
        }
    }
}
