/*
 * Sums the line counts of files under a folder that share one extension, reading each file through
 * LongFilenameHelper. Each method serializes its callers with its own static lock object. The
 * element and file counts of features and apps hand on to the model's helpers, which this class
 * hides from the metrics by its name.
 */
using System;
using System.Linq;
using System.IO;
using OBNOZO.Sdk.Helpers;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Model.Apps;

namespace OBNOZO.Metrics
{
    class Utilities
    {
        internal static object CountLinesInFolderForExtensionLock = new object();
        internal static int CountLinesInFolderForExtension(string folder, string extension)
        {
            lock (CountLinesInFolderForExtensionLock)
            {
                int result = 0;

                // Builds a pattern such as "*.cs" from the extension "cs" and searches all
                // subdirectories.
                string[] files = LongFilenameHelper.GetFilesRecursively(folder, "*." + extension, SearchOption.AllDirectories);

                foreach (var file in files)
                {
                    result += CountLinesInFile(file);
                }

                return result;
            }
        }

        internal static object CountLinesInFileLock = new object();
        internal static int CountLinesInFile(string f)
        {
            lock (CountLinesInFileLock)
            {
                // Any failure while reading makes the file count as zero lines instead of stopping
                // the folder total.
                try
                {
                    var lines = LongFilenameHelper.ReadAllLines(f);

                    return lines.Count();
                }
                catch
                {
                }

                return 0;
            }
        }

        internal static int CountElementManifestOfTypeInFeature(FeatureDefinition feature, Type type)
        {
            return OBNOZO.Sdk.WSP.Utilities.CountElementManifestOfTypeInFeature(feature, type);
        }

        internal static int CountElementManifestOfTypeInFeature(AppWebFeatureDefinition feature, Type type)
        {
            return OBNOZO.Sdk.SPAddins.Utilities.CountElementManifestOfTypeInFeature(feature, type);
        }

        // The host web counterpart of the app web count: element definitions of exactly the given type.
        internal static int CountElementManifestOfTypeInFeature(HostWebFeatureDefinition feature, Type type)
        {
            if (feature.ElementManifests == null || feature.ElementManifests.Items == null)
            {
                return 0;
            }

            return feature.ElementManifests.Items.Where(t => t.ElementDefinitions != null && t.ElementDefinitions.Items != null)
                .SelectMany(t => t.ElementDefinitions.Items).Count(t => t != null && t.GetType() == type);
        }

        internal static int CountNumberOfFiles(AppDefinition app, string[] extensions)
        {
            return OBNOZO.Sdk.SPAddins.Utilities.CountNumberOfFiles(app, extensions);
        }
    }
}
