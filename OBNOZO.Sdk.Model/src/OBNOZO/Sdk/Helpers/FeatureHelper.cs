/*
 * Helpers for feature and module analysis. One expands a feature's activation dependencies into
 * every path down to a feature with no further dependencies. Another compares feature scopes, and
 * others normalize and compare feature ids. The module file search normalizes a location URL and
 * matches it case-insensitively against each file definition's URL, as computed by ModuleHelper.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Model.Extensions;
using OBNOZO.Sdk.Dependencies;

namespace OBNOZO.Sdk.Helpers
{
    public static class FeatureHelper
    {
        /// <summary>
        /// Each chain starts with the feature this dependency resolves to, followed by one chain
        /// from each of its dependencies. Example: if A depends on B and C, and B depends on D, the
        /// result is [A,B,D] and [A,C]. startFeatureId is passed unchanged down the recursion.
        /// </summary>
        public static List<List<FeatureDefinition>> GetFeatureDependencyChains(FeatureActivationDependencyDefinition target, string startFeatureId)
        {
            return GetFeatureDependencyChains(target, startFeatureId, new List<string>());
        }

        private static List<List<FeatureDefinition>> GetFeatureDependencyChains(FeatureActivationDependencyDefinition target, string startFeatureId, List<string> path)
        {
            if (IsSameFeatureId(target.FeatureId, startFeatureId))
            {
                // This is thrown as soon as any dependency along the recursion points back to the
                // start feature, which aborts the whole expansion.
                throw new ArgumentOutOfRangeException("Circular dependency detected. Rule could not be applied");
            }
            List<List<FeatureDefinition>> result = new List<List<FeatureDefinition>>();
            // A feature already on the current path closes a circle that leaves out the start
            // feature; that path ends here without a chain.
            if (path.Any(p => IsSameFeatureId(p, target.FeatureId)))
            {
                return result;
            }
            var feature = target.ParentApplication.FindTargetDependency(typeof(FeatureDefinition), target.FeatureId, target.FeatureId) as FeatureDefinition;
            // A dependency that resolves to no FeatureDefinition contributes no chains, so paths
            // through it disappear from the result.
            if (feature != null)
            {
                if (feature.ActivationDependencies.Enum().Count() > 0)
                {
                    path.Add(target.FeatureId);
                    foreach (var item in feature.ActivationDependencies.Enum())
                    {
                        foreach (var chain in GetFeatureDependencyChains(item, startFeatureId, path))
                        {
                            List<FeatureDefinition> currentresult = new List<FeatureDefinition>();
                            currentresult.Add(feature);
                            foreach (var x in chain)
                            {
                                currentresult.Add(x);
                            }
                            result.Add(currentresult);
                        }
                    }
                    path.RemoveAt(path.Count - 1);
                }
                else
                {
                    // A feature with no activation dependencies ends a chain, giving a
                    // single-element chain.
                    List<FeatureDefinition> currentresult = new List<FeatureDefinition>();
                    currentresult.Add(feature);
                    result.Add(currentresult);
                }
            }
            return result;
        }

        /// <summary>
        /// Returns true only when the source scope comes strictly before the target in the order
        /// Farm, WebApplication, Site, Web. Example: (Site, Web) gives true, while (Web, Site) and
        /// equal scopes give false.
        /// </summary>
        public static bool ScopeIsMoreRestrictive(FeatureScope featureScopeSource, FeatureScope featureScopeTarget)
        {
            if (featureScopeSource == FeatureScope.Site)
            {
                if (featureScopeTarget == FeatureScope.Web) return true;
            }
            if (featureScopeSource == FeatureScope.WebApplication)
            {
                if (featureScopeTarget == FeatureScope.Web) return true;
                if (featureScopeTarget == FeatureScope.Site) return true;
            }
            if (featureScopeSource == FeatureScope.Farm)
            {
                if (featureScopeTarget == FeatureScope.Web) return true;
                if (featureScopeTarget == FeatureScope.Site) return true;
                if (featureScopeTarget == FeatureScope.WebApplication) return true;
            }
            return false;
        }

        public static string GetSafeFeatureId(this string featureId)
        {
            // Null or empty input is returned unchanged.
            if (string.IsNullOrEmpty(featureId)) return featureId;
            return featureId.Replace("{", "").Replace("}", "");
        }

        public static bool IsFileDefinition(ISharePointApplication sharePointApplication, string location)
        {
            if (FindFileDefinitions(sharePointApplication, location).Any())
                return true;
            return false;
        }

        public static List<IModuleFileDefinition> FindFileDefinitions(ISharePointApplication sharePointApplication, string location)
        {
            return FindFileDefinitions(sharePointApplication.ChildsOfType<IModuleFileDefinition>(), location);
        }

        public static List<IModuleFileDefinition> FindFileDefinitionsInPackage(IPackage package, string location)
        {
            return FindFileDefinitions(package.ChildsOfType<IModuleFileDefinition>(), location);
        }

        /// <summary>
        /// Normalizes the location and then keeps the definitions whose URL equals it, ignoring
        /// case. Example: "~site\_catalogs\..\mp\a.master" becomes "_catalogs/../mp/a.master" and
        /// then "_catalogs/mp/a.master". Each "/../" is removed, not resolved, so the segment
        /// before it stays.
        /// </summary>
        static List<IModuleFileDefinition> FindFileDefinitions(IEnumerable<IModuleFileDefinition> fileDefinitions, string location)
        {
            List<IModuleFileDefinition> result = new List<IModuleFileDefinition>();
            location = location.Replace("\\", "/");
            // The "~site/" and "~sitecollection/" prefixes are checked one after the other, and at
            // most one leading "./" and then one leading "../" are removed.
            if (location.StartsWith("~site/", StringComparison.InvariantCultureIgnoreCase))
            {
                location = location.Substring("~site/".Length);
            }
            if (location.StartsWith("~sitecollection/", StringComparison.InvariantCultureIgnoreCase))
            {
                location = location.Substring("~sitecollection/".Length);
            }
            location = location.Replace("/../", "/");
            if (location.StartsWith("./"))
            {
                location = location.Substring(2);
            }
            if (location.StartsWith("../"))
            {
                location = location.Substring(3);
            }
            foreach (var fileDefinition in fileDefinitions)
            {
                string definitionUrl = ModuleHelper.GetUrlOfFileDefinition(fileDefinition);
                if (location.Equals(definitionUrl, StringComparison.InvariantCultureIgnoreCase))
                {
                    result.Add(fileDefinition);
                }
            }
            return result;
        }

        public static bool IsSameFeatureId(this string id1, string id2)
        {
            // Returns false when either id is null or empty, even if both are. Otherwise the ids
            // are compared after removing braces, ignoring case.
            if (string.IsNullOrEmpty(id1)) return false;
            if (string.IsNullOrEmpty(id2)) return false;
            if (GetSafeFeatureId(id1).Equals(GetSafeFeatureId(id2), StringComparison.InvariantCultureIgnoreCase))
            {
                return true;
            }
            return false;
        }
    }
}
