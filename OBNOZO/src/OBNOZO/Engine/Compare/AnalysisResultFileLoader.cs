/*
 * Loads saved analysis project files, found recursively under folders, into comparable results by
 * extracting each one into its own subfolder of a temp folder and reading it back. Files load in
 * parallel, and each loaded or failed file bumps a shared counter that is reported as a fraction
 * of all files found so far. LoadProject always returns an entry and flags failures, while
 * LoadManifestXml uses a lighter extraction and returns null on failure.
 */
using OBNOZO.Engine.PortableSerializer;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using OBNOZO.Engine.ProjectSaver;
using OBNOZO.Engine.PortableSerializer.Comparison;
using OBNOZO.Sdk.Utilities;
using OBNOZO.Sdk.Runtime;
using System.Runtime.InteropServices;
using System.Threading;

namespace OBNOZO.Engine.Compare
{
    public class AnalysisResultFileLoader
    {
        public AnalysisResultFileLoader(string tempFolder)
        {
            _tempFolder = tempFolder;
        }


        /// <summary>
        /// p is the share of files handled, so 3 of 12 loaded gives 0.25; it stays 0 until some
        /// files have been counted.
        /// </summary>
        private void RaiseStatusMessage(string message)
        {
            double p = 0;
            if (_totalCount > 0)
            {
                p = (((double)_count) / _totalCount);

            }
            OnStatusMessage.Raise(message, p);
        }
         
        public event Action<string, double> OnStatusMessage;


        private string _tempFolder;
        private int _totalCount;
        private int _count;

        /// <summary>
        /// Each directory becomes a key holding its own results, so listing the same directory
        /// twice throws from Dictionary.Add. The total grows one directory at a time, so progress
        /// is measured against the files counted so far.
        /// </summary>
        public Dictionary<string,List<ComparableAnalysisResult>> LoadResults(List<string> directoriesWithResults)
        {
            var results = new Dictionary<string, List<ComparableAnalysisResult>>();
            foreach(var d in directoriesWithResults)
            {
                var x = GetAllfiles(d);
                _totalCount += x.Count();
                results.Add(d,
                x.AsParallel().Select(s 
                  => LoadProject(s)).ToList());
            }
                 if (!Directory.Exists(_tempFolder))
            {
                Directory.CreateDirectory(_tempFolder);
            }
            return results;
        }

        /// <summary>
        /// Only files ending in RuntimeInfoProvider's project file extension are picked up, from
        /// all subdirectories.
        /// </summary>
        private List<string> GetAllfiles(string f)
        {
            return GetFilesFromDirectory(f, "*" + RuntimeInfoProvider.OBNOZOProjectFileExtension);
        }

        private List<string> GetFilesFromDirectory(string d, string filter)
        {
            var x = new List<string>();
            foreach (var f in LongFilenameHelper.GetFilesRecursively(d, filter, SearchOption.AllDirectories))
            {
                x.Add(f);    
            }
            return x;
           
        }


        /// <summary>
        /// Unlike LoadResults, failed files show up here as null entries and do not move the
        /// progress counter.
        /// </summary>
        public List<ComparableAnalysisResult> LoadResultsFromFolder(string directory)
        {
            var files = GetAllfiles(directory);
            if (!Directory.Exists(_tempFolder))
            {
                Directory.CreateDirectory(_tempFolder);
            }
            return files.AsParallel().Select(f
                  => LoadManifestXml(f)).ToList();
        }

        public ComparableAnalysisResult LoadManifestXml(string sourceFile)
        {
            string directoryName = null;
            try
            {
                // A fresh GUID-named folder for each file keeps parallel extractions from writing
                // into each other.
                directoryName = Path.Combine(_tempFolder, "map_" + Guid.NewGuid());
                Directory.CreateDirectory(directoryName);
                ProjectSerializer.ExtractProjectToFolderMinimal(sourceFile, directoryName);
                var sp = ProjectSerializer.ReadFromFolder(directoryName);
                var analysisResult = sp.GetAnalysisResult();
                try
                {
                    // Cleanup errors are swallowed so a locked temp file can't turn a loaded
                    // result into a failure.
                    Directory.Delete(directoryName, true);
                } catch (Exception) { }
                RaiseStatusMessage(string.Format("Loaded {0}", Path.GetFileName(sourceFile)));

               
                return new ComparableAnalysisResult()
                {
                    AnalysisResult = analysisResult,
                    Filename = Path.GetFileNameWithoutExtension(sourceFile),
                    FilePath = sourceFile
                };
            }
            catch (Exception ex)
            {
                try
                {
                    if (directoryName != null)
                        LongFilenameHelper.DeleteDirectory(directoryName, true);
                } catch (Exception) { }
                RaiseStatusMessage(string.Format("Failed to load {0}: {1}", sourceFile, ex.Message));
                return null;
            }
        }  


        public ComparableAnalysisResult LoadProject(string sourceFile)
        {
            OBNOZOAnalysisResult analysisResult = null;
            bool failed = false;
            string directoryName = null;
            try
            {
                directoryName = Path.Combine(_tempFolder, "map_" + Guid.NewGuid());
                Directory.CreateDirectory(directoryName);
                ProjectSerializer.ExtractProjectToFolder(sourceFile, directoryName, true);
                analysisResult = ProjectSerializer.ReadResultFromExtractedProject(directoryName);
                try
                {
                    Directory.Delete(directoryName, true);

                } catch (Exception) { }
                Interlocked.Increment(ref _count);
                RaiseStatusMessage(string.Format("Loaded {0}", Path.GetFileName(sourceFile)));
            }
            catch (Exception ex)
            {
                // Failures still count toward progress and still yield an entry, with a null
                // AnalysisResult and LoadingFailed set, so callers get one entry for every file
                // found.
                failed = true;
                try
                {
                    if (directoryName != null)
                        LongFilenameHelper.DeleteDirectory(directoryName, true);
                } catch (Exception) { }
                Interlocked.Increment(ref _count);
                RaiseStatusMessage(string.Format("Failed to load {0}: {1}", sourceFile, ex.Message));
            }

            return new ComparableAnalysisResult()
            {
                AnalysisResult = analysisResult,
                Filename = Path.GetFileNameWithoutExtension(sourceFile),
                FilePath = sourceFile,
                LoadingFailed=failed
            };
        }
    }
}
