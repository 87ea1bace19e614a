/*
 * Counting helpers of the app metrics: the element definitions of one exact type in the element
 * manifests of an app web feature, and the files of an app whose name ends with one of the given
 * extensions (module files and element files of the app web features).
 */
using System;
using System.Collections.Generic;
using System.Linq;
using OBNOZO.Sdk.Model.Apps;
using OBNOZO.Sdk.Model.Extensions;
using OBNOZO.Sdk.Utilities;

namespace OBNOZO.Sdk.SPAddins
{
    public static class Utilities
    {
        /// <summary>
        /// Counts the element definitions of the given type in the element manifests of the feature.
        /// </summary>
        /// <param name="feature">The feature.</param>
        /// <param name="type">The type.</param>
        /// <returns>The number of elements; 0 when the feature has no manifests.</returns>
        public static int CountElementManifestOfTypeInFeature(AppWebFeatureDefinition feature, Type type)
        {
            if (feature.ElementManifests == null || feature.ElementManifests.Items == null)
            {
                return 0;
            }

            return feature.ElementManifests.Items.Where(t => t.ElementDefinitions != null && t.ElementDefinitions.Items != null)
                .SelectMany(t => t.ElementDefinitions.Items).Count(t => t != null && t.GetType() == type);
        }

        /// <summary>
        /// Counts the files of the app web whose url ends with one of the extensions (case-insensitive).
        /// </summary>
        /// <param name="app">The app.</param>
        /// <param name="extensions">The extensions with their leading dot, e.g. ".js".</param>
        /// <returns>The number of matching files.</returns>
        public static int CountNumberOfFiles(this AppDefinition app, string[] extensions)
        {
            return AllFileNames(app).Count(name => extensions.Any(extension => name.EndsWith(extension, StringComparison.InvariantCultureIgnoreCase)));
        }

        private static IEnumerable<string> AllFileNames(AppDefinition app)
        {
            if (app.Solution == null)
            {
                yield break;
            }

            foreach (var feature in app.Solution.FeatureManifests.Enum().Where(f => f.FeatureDefinition != null).Select(f => f.FeatureDefinition))
            {
                foreach (var manifest in feature.ElementFiles)
                {
                    if (manifest.IsElementFile)
                    {
                        yield return manifest.Location;
                    }
                    else if (manifest.ElementDefinitions != null && manifest.ElementDefinitions.Items != null)
                    {
                        foreach (var module in manifest.ElementDefinitions.Items.OfType<AppWebModuleDefinition>())
                        {
                            foreach (var file in module.File.Enum())
                            {
                                yield return string.IsNullOrEmpty(file.Url) ? file.Path ?? string.Empty : file.Url;
                            }
                        }
                    }
                }
            }
        }
    }
}
