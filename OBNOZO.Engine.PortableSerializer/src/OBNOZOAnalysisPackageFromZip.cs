/*
 * Builds an analysis package from archive entries already held in memory. The constructor
 * deserializes the entry named manifest.xml into AnalysisResult and then calls UpdateReferences,
 * so notifications and tree nodes can pull bytes back through GetFileContents and
 * GetReportContent. Unpack must run first, because UpdateReferences links nothing while
 * AnalysisResult is null. File lookups match the end of each entry's joined path and remember hits
 * in contentCache, while report lookups compare bare file names only. Both return null when no
 * entry matches.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using System.IO;
using System.Text.RegularExpressions;

namespace OBNOZO.Engine.PortableSerializer
{
    public class OBNOZOAnalysisPackageFromZip : OBNOZOAnalysisPackage
    {
        public ZipPackageContents PackageContents { get; set; }
        /// <summary>
        /// Keyed by the normalized request, which always starts with a backslash, so "a.js" and
        /// "\a.js" share one slot. Only hits are stored, so a missing file is searched again on
        /// every call.
        /// </summary>
        private Dictionary<string, byte[]> contentCache = new Dictionary<string, byte[]>();

        public OBNOZOAnalysisPackageFromZip(ZipPackageContents packageContents, byte[] packageStream)
        {
            PackageContents = packageContents;
            AnalysisResultStream = packageStream;

            Unpack();
            UpdateReferences();
        }

        /// <summary>
        /// Since some control characters are not allowed in HTML, they need to be removed from the string
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        private String MakeHTMLSafe(String s)
        {
            s = s.Replace("&#x10", "&#10");
            s = s.Replace("&#x1;", "");
            s = s.Replace("&#x2;", "");
            s = s.Replace("&#x3;", "");
            s = s.Replace("&#x4;", "");
            s = s.Replace("&#x5;", "");
            s = s.Replace("&#x6;", "");
            s = s.Replace("&#x7;", "");
            s = s.Replace("&#x8;", "");
            s = s.Replace("&#x9;", "");
            s = s.Replace("&#xA;", "");
            s = s.Replace("&#xB;", "");
            s = s.Replace("&#xC;", "");
            s = s.Replace("&#xD;", "");
            s = s.Replace("&#xE;", "");

            return CleanInvalidXmlChars(s);
        }
        internal string CleanInvalidXmlChars(string text)
        {
            string re = @"[^\x09\x0A\x0D\x20-\uD7FF\uE000-\uFFFD\uD800-\uDFFF]";
            return Regex.Replace(text, re, "");
        }

        private void Unpack()
        {
            // The manifest is the first entry in list order whose Filename equals "manifest.xml"
            // exactly. The comparison is case-sensitive and the entry's Folder is ignored, so a
            // manifest in any folder qualifies.
            ZipPackageEntry zipPackageEntry = PackageContents.Files.Where(entry => entry.Filename == "manifest.xml").FirstOrDefault();
            if (zipPackageEntry == null)
            {
                throw new Exception("Could not deserialize package: manifest.xml not found");
            }

            using (MemoryStream ms = new MemoryStream(zipPackageEntry.Data))
            {
                LogMessage("Deserialize Manifest XML");
                XmlSerializer xmlSerializer = new XmlSerializer(typeof(OBNOZOAnalysisResult));

                {

                    AnalysisResult = xmlSerializer.Deserialize(ms) as OBNOZOAnalysisResult;

                    Dictionary<string, byte[]> fullQualifiedFiles = new Dictionary<string, byte[]>();
                    foreach (ZipPackageEntry entry in PackageContents.Files)
                    {
                        fullQualifiedFiles.Add(entry.Folder + entry.Filename, entry.Data);
                    }


                    LogMessage("LoadContentIntoModellTree");
                }
            }
        }

        /// <summary>
        /// retrieve from package or cache
        /// </summary>
        /// <param name="wspRelativeFilename"></param>
        /// <returns></returns>
        public override byte[] GetFileContents(string wspRelativeFilename)
        {
            var packageFilelist = this.PackageContents.Files;
            LogMessage("GetFileContents " + wspRelativeFilename + " Enter, list items: " + packageFilelist.Count().ToString());
            if (!string.IsNullOrEmpty(wspRelativeFilename))
            {
                if (wspRelativeFilename[0] != '\\')
                {
                    wspRelativeFilename = "\\" + wspRelativeFilename;
                }




                LogMessage("GetFileContents " + wspRelativeFilename + " search packageFilelist");
                if (contentCache.ContainsKey(wspRelativeFilename))
                {
                    LogMessage("GetFileContents " + wspRelativeFilename + " found in cache");
                    return contentCache[wspRelativeFilename];
                }

                foreach (ZipPackageEntry entry in packageFilelist)
                {
                    var requestedFile = wspRelativeFilename.Replace("\\", "/");
                    var fileNameInPackage = entry.Folder + entry.Filename;

                    // Because the request starts with a slash, a match always begins at a folder
                    // boundary, but any deeper path with the same tail also matches: "/a.js"
                    // matches both "Sol/a.js" and "Sol/x/a.js", and the earlier entry wins.
                    if (fileNameInPackage.EndsWith(requestedFile))
                    {
                        var data = entry.Data;
                        LogMessage("GetFileContents " + wspRelativeFilename + " Exit with data " + entry.Data.Length.ToString());
                        contentCache.Add(wspRelativeFilename, data);
                        return data;
                    }
                }
            }
            LogMessage("GetFileContents " + wspRelativeFilename + " Exit with null");
            return null;
        }

        /// <summary>
        /// Returns the text after the last slash of either kind. "Reports\run/summary.html" gives
        /// "summary.html", and a name with no slash is returned unchanged.
        /// </summary>
        private string GetFilename(string absoluteOrRelativePath)
        {
            absoluteOrRelativePath = absoluteOrRelativePath.Replace("\\", "/");
            if (absoluteOrRelativePath.Contains("/"))
            {
                return absoluteOrRelativePath.Substring(absoluteOrRelativePath.LastIndexOf("/") + 1);
            }
            return absoluteOrRelativePath;
        }

        /// <summary>
        /// Matches on bare file names only, case-sensitively, so a report stored as
        /// "reports/x.html" is found by "x.html", "\other\x.html" or any path ending in that name.
        /// The first such entry wins and nothing is cached. Returns null when nothing matches,
        /// whereas the folder package returns an empty array.
        /// </summary>
        public override byte[] GetReportContent(string filename)
        {
            foreach (ZipPackageEntry entry in PackageContents.Files)
            {
                if (GetFilename(entry.Filename) == GetFilename(filename))
                {
                    return entry.Data;
                }
            }
            return null;
        }
    }
}
