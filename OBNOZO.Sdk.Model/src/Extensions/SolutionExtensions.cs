/*
 * Gathers every file a solution package carries into one list and caches it per solution. Repeated
 * AllFiles calls then reuse the first result instead of walking the features again.
 */
namespace OBNOZO.Sdk.Model.Extensions {
    using System;
    using System.Collections.Concurrent;
    using System.Collections.Generic;
    using System.Linq;
    using OBNOZO.Sdk.Utilities;

    /// <summary>
    /// Some extensions for the SolutionDefinition class
    /// </summary>
    public static class SolutionExtensions {

        /// <summary>
        /// Cache holding all files per solution definition to avoid multiples evaluation.
        /// </summary>
        public static readonly ConcurrentDictionary<SolutionDefinition,IEnumerable<IElementSummaryProvider>> AllFilesCache = new ConcurrentDictionary<SolutionDefinition, IEnumerable<IElementSummaryProvider>>();

        /// <summary>
        /// Return an enumerable returning all files from the solution definition (related to Features or at root level).        
        /// </summary>
        /// <param name="solution">The solution from where to extract files</param>
        /// <returns>All files found in the sahre point solution</returns>
        public static IEnumerable<IElementSummaryProvider> AllFiles(this SolutionDefinition solution) {
            Contract.RequiresArgumentNonNull(() => solution, solution);
            // The list is built on the first call for a solution and returned from the cache
            // afterwards. Changes made later to that solution's file collections do not show up
            // unless its entry is removed from AllFilesCache.
            if (AllFilesCache.ContainsKey(solution)==false) {
                AllFilesCache.TryAdd(solution, InferAllFiles(solution));
            }
            return AllFilesCache[solution];
        }


        /// <summary>
        /// Order is feature element files first, skipping manifests without a FeatureDefinition,
        /// then template files, root files and resources.
        /// </summary>
        private static IEnumerable<IElementSummaryProvider> InferAllFiles(SolutionDefinition solution) {
            var result = new List<IElementSummaryProvider>();
            result.AddRange(solution.FeatureManifests.Enum()
                    .Where(featureManifest => featureManifest.FeatureDefinition != null)
                    .Select(featureManifest => featureManifest.FeatureDefinition)                    
                    .SelectMany(featureDef => featureDef.ElementFiles)
                    .Enum()
                );            
            result.AddRange(solution.TemplateFiles.Enum());
            result.AddRange(solution.RootFiles.Enum());
            result.AddRange(solution.Resources.Enum());
            return result;
        }

    }
}
