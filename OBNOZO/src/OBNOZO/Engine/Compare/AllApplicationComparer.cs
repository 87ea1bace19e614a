/*
 * Groups saved analysis results into applications and compares each application's runs.
 * CompareResults takes results keyed by root folder and groups each folder's results by the layout
 * Application\file. When that layout does not fit, it falls back to grouping by a name built from
 * the analysed source files. The groups are compared in parallel, one SingleApplicationComparer
 * each, with progress reported through OnStatusMessage as the share of finished applications.
 * Within each group, runs are ordered by timestamp and named from file names or from the first
 * folder level that tells them apart.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using OBNOZO.Sdk.Utilities;
using OBNOZO.Engine.PortableSerializer;
using OBNOZO.Engine.PortableSerializer.Comparison;

namespace OBNOZO.Engine.Compare
{
    /// <summary>
    /// Diffs all compare OBNOZO comparisson summeries
    /// </summary>
    public class AllApplicationComparer
    {
        /// <summary>
        /// Fired when a status message is posted to output.
        /// </summary>
        public event Action<string, double> OnStatusMessage;
        /// <summary>
        /// Both counters are reset per CompareResults call and drive the progress fraction;
        /// comparedApplications is raised from parallel workers.
        /// </summary>
        private int totalApplications;
        private int comparedApplications;

        /// <summary>
        /// Initializes a new instance of the <see cref="AllApplicationComparer"/> class.
        /// </summary>
        public AllApplicationComparer()
        {
        }

        /// <summary>
        /// compares the results.
        /// </summary>
        /// <param name="loadedFiles">The loaded files.</param>
        /// <returns></returns>
        public OBNOZOComparisonSummaryResult CompareResults(Dictionary<string, List<ComparableAnalysisResult>> loadedFiles)
        {
            // Collects applications from all root folders; the same application name under two
            // roots stays as two separate entries.
            List<ComparableApplication> foldersForIdentifiedApplication = new List<ComparableApplication>();

            foreach (string file in loadedFiles.Keys)
            {
                foldersForIdentifiedApplication.AddRange(IdentifyApplicationsInFolder(file, loadedFiles[file]));
            }
            PostOnStatusMessage(string.Format(EncodedStringLoader.DecryptString(2070531611), foldersForIdentifiedApplication.Count(), loadedFiles.Count()));
            comparedApplications = 0;
            totalApplications = foldersForIdentifiedApplication.Count();

            // Each application is compared on a PLINQ worker; without AsOrdered, the result list
            // need not follow the input order.
            var comparisonResults = foldersForIdentifiedApplication.AsParallel().Select(CompareApplication).ToList();

            return new OBNOZOComparisonSummaryResult()
                       {
                           ApplicationResults = comparisonResults.ToArray()
                                               
                       };
        }

        private void PostOnStatusMessage(string msg)
        {
            // Progress is the finished share: 3 of 4 applications gives 0.75; with no applications
            // it stays 0, avoiding a division by zero.
            double progress = 0;
            if (totalApplications > 0)
            {
                progress = (double)comparedApplications / totalApplications;
            }
            // Called from PLINQ worker threads as well as the caller's thread, so handlers may run
            // concurrently.
            OnStatusMessage.Raise(msg, progress);
        }

        private OBNOZOComparisonApplicationSummaryResult CompareApplication(ComparableApplication application)
        {
            // A fresh comparer per application keeps parallel calls from sharing comparer state.
            SingleApplicationComparer comparer = new SingleApplicationComparer();
            
            OBNOZOComparisonApplicationSummaryResult retVal = comparer.CompareApplication(application);
            // Interlocked keeps the count exact when several workers finish at once.
            Interlocked.Increment(ref comparedApplications);
            PostOnStatusMessage(string.Format(EncodedStringLoader.DecryptString(2070531777), application.ApplicationName));
            return retVal;
        }

        /// <summary>
        /// Identifies the applications in folder.
        /// </summary>
        /// <param name="rootDirectory">The root directory.</param>
        /// <param name="loadedFiles">The relative filenames.</param>
        /// <returns></returns>
        public List<ComparableApplication> IdentifyApplicationsInFolder(string rootDirectory, List<ComparableAnalysisResult> loadedFiles)
        {
            List<ComparableApplication> identifiedApplications = new List<ComparableApplication>();

            try
            {
                foreach (ComparableAnalysisResult input in loadedFiles)
                {
                    // Strips the root folder and the separator after it, so root C:\r and file
                    // C:\r\AppA\x give AppA\x; a path shorter than the root makes Substring throw,
                    // which leads to the catch below.
                    string relativeFilename = input.FilePath.Substring(rootDirectory.Length + 1);
                    // A relative path without the expected text raises an error, which sends the
                    // whole folder to the catch below.
                    if (relativeFilename.Contains(EncodedStringLoader.DecryptString(2070532571)))
                    {
                        string[] parts = relativeFilename.Split('\\');
                        // Only the layout exactly one folder deep, Application\file, is accepted;
                        // files at the root or nested deeper end in the catch.
                        if (parts.Length == 2)
                        {
                            string directory = parts[0];

                            // The analysis name is the file name with the loaded text removed.
                            var analysisName = parts[1].Replace(EncodedStringLoader.DecryptString(2070531767), string.Empty);

                            // A linear lookup by name keeps one ComparableApplication per folder;
                            // names compare case-sensitively.
                            var application = identifiedApplications.FirstOrDefault(comparableApplication => comparableApplication.ApplicationName == directory);
                            if (application == null)
                            {
                                application = new ComparableApplication()
                                         {
                                             ApplicationName = directory
                                         };
                                identifiedApplications.Add(application);
                            }
                            // AnalysisName is set on the shared input object, so it remains even
                            // if a later file fails and the catch regroups everything.
                            input.AnalysisName = analysisName;
                            application.AnalysisResultsOrdered.Add(input);
                        }
                        else
                        {
                            throw new Exception(string.Format(EncodedStringLoader.DecryptString(2070531716), relativeFilename));
                        }
                    }
                    else
                    {
                        throw new Exception(string.Format(EncodedStringLoader.DecryptString(2070531876), relativeFilename));
                    }
                }
                foreach (var identifiedApplication in identifiedApplications)
                {
                    // Runs are sorted oldest first by Timestamp, so later code sees each
                    // application's runs in time order.
                    identifiedApplication.AnalysisResultsOrdered = identifiedApplication.AnalysisResultsOrdered.OrderBy(r => r.Timestamp).ToList();
                }
            }
            catch (Exception ex)
            {
                // The failure is reported with progress 0.
                OnStatusMessage.Raise(string.Format(EncodedStringLoader.DecryptString(2070532045), ex.Message), 0);
                // Any failure discards the partial grouping and regroups all of this folder's
                // results by source-file names instead.
                identifiedApplications = IdentifyApplications(loadedFiles);
            }
            return identifiedApplications;
        }

        /// <summary>
        /// Matches the serialized files without a directory corralation.
        /// </summary>
        /// <param name="loadedFiles">The loaded serialized files.</param>
        /// <returns></returns>
        public List<ComparableApplication> IdentifyApplications(List<ComparableAnalysisResult> loadedFiles)
        {
            var possibleProjectNames = new List<ComparableApplication>();
            // Results with no AnalysisResult or no SourceFiles are skipped and so end up in no
            // application.
            foreach (var input in loadedFiles.Where(ai => ai.AnalysisResult != null).Where(fv => fv.AnalysisResult.SourceFiles != null))
            {
                // Results whose analysed files share the same leading name parts land in the same
                // group; the timestamp is left off so the name stays the same across runs.
                string projectName = CreateProjectNameFromAnalysisFiles(input.AnalysisResult.SourceFiles.Select(sf => sf.FileName).ToList(), false);
                var application = possibleProjectNames.FirstOrDefault(result => result.ApplicationName == projectName);
                if (application == null)
                {
                    application = new ComparableApplication()
                                                       {
                                                           ApplicationName = projectName
                                                       };
                    possibleProjectNames.Add(application);
                }
                application.AnalysisResultsOrdered.Add(input);
            }
            foreach (var possibleProjectName in possibleProjectNames)
            {
                possibleProjectName.AnalysisResultsOrdered = possibleProjectName.AnalysisResultsOrdered.OrderBy(sf => sf.Timestamp).ToList();

                EnsureAnalysisName(possibleProjectName);
            }

            return possibleProjectNames;
        }

        private void EnsureAnalysisName(ComparableApplication possibleProjectName)
        {
            // If every run has a distinct Filename, that becomes its name, for example r1.x and
            // r2.x.
            if (possibleProjectName.AnalysisResultsOrdered.GroupBy(r => r.Filename).Count() == possibleProjectName.AnalysisResultsOrdered.Count())
            {
                foreach (var analysisResult in possibleProjectName.AnalysisResultsOrdered)
                {
                    analysisResult.AnalysisName = analysisResult.Filename;
                }
            }
            else
            {
                bool renamed = false;
                // Look for a folder level that differs for every result
                int depthToCheck = possibleProjectName.AnalysisResultsOrdered.Select(r => GetPosInPath(r.FilePath)).Min();
                for (int posToCheck = 0; posToCheck < depthToCheck; posToCheck++)
                {
                    // Position counts from the end, 0 being the last segment: C:\runs\a\r.x and
                    // C:\runs\b\r.x clash at 0 but give a and b at 1, which become the names.
                    if (possibleProjectName.AnalysisResultsOrdered.GroupBy(r => GetFolderAtPosFromPath(r.FilePath, posToCheck)).Count() == possibleProjectName.AnalysisResultsOrdered.Count())
                    {
                        foreach (var analysisResult in possibleProjectName.AnalysisResultsOrdered)
                        {
                            analysisResult.AnalysisName = GetFolderAtPosFromPath(analysisResult.FilePath, posToCheck);
                        }
                        renamed = true;
                        break;
                    }
                }

                if (!renamed)
                {
                    for (int posFromEnd = 0; posFromEnd < depthToCheck; posFromEnd++)
                    {
                        var resultsOrderedByParentDir = possibleProjectName.AnalysisResultsOrdered.GroupBy(r => GetFolderAtPosFromPath(r.FilePath, posFromEnd));
                        // Accepts the first level from the end where no segment is shared by more
                        // than half the runs, using integer halving: 4 runs in folders a, a, b, c
                        // have a largest group of 2, which passes.
                        if (resultsOrderedByParentDir.Max(r => r.Count()) <= possibleProjectName.AnalysisResultsOrdered.Count() / 2)
                        {
                            foreach (var analysisResultsAtSamePos in resultsOrderedByParentDir)
                            {
                                // A run alone in its folder gets the folder name.
                                if (analysisResultsAtSamePos.Count() == 1)
                                {
                                    analysisResultsAtSamePos.First().AnalysisName = analysisResultsAtSamePos.Key;
                                }
                                else
                                {
                                    // Runs sharing a folder get the folder name, the loaded
                                    // separator and a counter from 1 in timestamp order, so the
                                    // two runs in a become a with 1 and a with 2.
                                    int i = 1;
                                    foreach (var analysisResultInDir in analysisResultsAtSamePos)
                                    {
                                        // Matches by reference, so this yields the same result
                                        // object from the ordered list.
                                        var dirToChange = possibleProjectName.AnalysisResultsOrdered.FirstOrDefault(ordered => ordered == analysisResultInDir);
                                        if (dirToChange != null)
                                        {
                                            dirToChange.AnalysisName = analysisResultsAtSamePos.Key + EncodedStringLoader.DecryptString(2070531175) + i;
                                            i++;
                                        }
                                    }
                                }

                            }
                            // Stops after the first accepted level; if no level passes, names keep
                            // their earlier values.
                            break;
                        }
                    }
                }
            }
        }

        private string GetFolderAtPosFromPath(string path, int posToCheck)
        {
            // Splits on backslashes and slashes; posToCheck must be below the segment count or the
            // index falls out of range.
            var sections = path.Split('\\', '/');
            return sections[(sections.Length - 1 - posToCheck)];
        }
        private int GetPosInPath(string path)
        {
            // The number of backslash- or slash-separated segments, file name included.
            return path.Split('\\', '/').Count();
        }

        /// <summary>
        /// Creates the name of the project from analysis files.
        /// </summary>
        /// <param name="filesForAnalysis">The files for analysis.</param>
        /// <param name="withTimeStamp"></param>
        /// <returns>
        /// The creted project name.
        /// </returns>
        public static string CreateProjectNameFromAnalysisFiles(List<string> filesForAnalysis, bool withTimeStamp = true)
        {
            // A list without items gets the loaded default name instead of a derived one.
            if (ArrayHelpers.HasItems(filesForAnalysis))
            {
                string projectName = GetProjectName(filesForAnalysis);
                if (withTimeStamp)
                    projectName = projectName + EncodedStringLoader.DecryptString(2070531175) + DateTime.Now.ToString(EncodedStringLoader.DecryptString(2070531146));
                return projectName;
            }
            return EncodedStringLoader.DecryptString(2070531199);
        }

        private static string GetProjectName(List<string> baseFileNames)
        {
            // Sorts the caller's list in place, so the first entry, which supplies the fallback
            // name, is the lowest in sort order.
            baseFileNames.Sort();
            int index;
            string baseFileNamePart;
            string possibleBaseFileNamePart = EncodedStringLoader.DecryptString(2070531152);
            if (baseFileNames.Count > 0)
            {
                possibleBaseFileNamePart = Path.GetFileNameWithoutExtension(baseFileNames.First());
            }
            var splittedFilenames = new List<string[]>();

            foreach (var baseFileName in baseFileNames)
            {
                // Each name without its extension is split on dots and spaces: Alpha.Core.Ui and
                // Alpha.Core.Data become three tokens each.
                var filename = Path.GetFileNameWithoutExtension(baseFileName)?.Split('.', ' ');
                splittedFilenames.Add(filename);
            }
            // Only positions that every name has are compared, bounded by the shortest token list.
            var minSplitCount = splittedFilenames.Select(sn => sn.Count()).Min();

            var finalArray = new List<string>();

            for (index = 0; index < minSplitCount; index++)
            {
                baseFileNamePart = string.Empty;
                bool wordPartIsDifferent = false;
                foreach (var possibleBaseFileName in splittedFilenames)
                {
                    var possibleBaseFileNamePart2 = possibleBaseFileName[index];
                    // An empty token is never used as the reference; the next non-empty token
                    // takes its place.
                    if (string.IsNullOrEmpty(baseFileNamePart))
                    {
                        baseFileNamePart = possibleBaseFileNamePart2;
                    }
                    else if (!possibleBaseFileNamePart2.Equals(baseFileNamePart, StringComparison.InvariantCultureIgnoreCase))
                    {
                        // A case-insensitive mismatch at this position ends the common prefix.
                        wordPartIsDifferent = true;
                        break;
                    }
                }
                if (wordPartIsDifferent)
                {
                    break;
                }
                finalArray.Add(baseFileNamePart);
            }
            // Common tokens are joined with the loaded separator, built from Alpha and Core in the
            // example above; with no common first token, the first sorted file name is returned.
            if (ArrayHelpers.HasItems(finalArray))
                possibleBaseFileNamePart = string.Join(EncodedStringLoader.DecryptString(2070509954), finalArray);

            return possibleBaseFileNamePart;
        }
    }
}
