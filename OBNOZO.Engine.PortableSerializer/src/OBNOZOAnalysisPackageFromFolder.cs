/*
 * Wraps an analysis result the caller has already deserialized, together with report and
 * application-file bytes held in dictionaries, and links notifications and tree nodes to this
 * package. Both lookups lowercase the requested name before searching, so keys must be stored in
 * lowercase. A miss returns an empty array rather than null.
 */
using System;
using System.Collections.Generic;

namespace OBNOZO.Engine.PortableSerializer
{
    public class OBNOZOAnalysisPackageFromFolder : OBNOZOAnalysisPackage
    {
        private Dictionary<string, byte[]> reports;
        private Dictionary<string, byte[]> applicationFiles;

        public OBNOZOAnalysisPackageFromFolder(OBNOZOAnalysisResult analysisResult, byte[] packageStream, Dictionary<string, byte[]> reports, Dictionary<string, byte[]> applicationFiles)
        {
            AnalysisResult = analysisResult;
            AnalysisResultStream = packageStream;
            this.reports = reports;
            this.applicationFiles = applicationFiles;

            UpdateReferences();
        }

        public override byte[] GetFileContents(string filename)
        {
            // Only one leading backslash is removed: "\Sol\A.js" is looked up as "sol\a.js".
            // Application-file keys therefore carry no leading backslash and use backslashes
            // between folders.
            if (filename.StartsWith(@"\"))
            {
                filename = filename.Substring(1);
            }
            filename = filename.ToLower();
            if (this.applicationFiles.ContainsKey(filename))
            {
                return this.applicationFiles[filename];
            }
            return new byte[] {};
        }

        public override byte[] GetReportContent(string filename)
        {
            filename = filename.ToLower();
            if (this.reports.ContainsKey(filename))
            {
                return this.reports[filename];
            }
            return new byte[] { };
        }


        /// <summary>
        /// The dictionaries are the caller's own instances, so Clear empties them for the caller as
        /// well. Any exception during cleanup is swallowed.
        /// </summary>
        public override void InternalDispose()
        {
            try
            {
                if (this.AnalysisResult != null)
                {
                    this.AnalysisResult = null;
                }
                if (this.applicationFiles != null)
                {
                    this.applicationFiles.Clear();
                    this.applicationFiles = null;
                }
                if (this.reports != null)
                {
                    this.reports.Clear();
                    this.reports = null;
                }
            }
            catch { }
        }

    }
}
