/*
 * Models one resource file of an app, found by its Location and the full path of its file on disk
 * (ManifestFile). The analysis locates it through Location: UniqueIdentifier and IsSameId use it.
 * Summaries and display output read ManifestFile for the file name, its length, a path relative to
 * the analysis folder and a locale taken from the file name.
 */
namespace OBNOZO.Sdk.Model.Apps
{
    using OBNOZO.Sdk.Dependencies;
    using OBNOZO.Sdk.Helpers;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.IO;
    using System.Xml.Serialization;
    using Sdk;

    [Category("App Resource Files")]
    public class AppResourceDefinition : ChildItem<AppDefinition>, IDependencyInformationProvider, IElementSummaryProvider
    {
        private string location;
        private string manifestFile;
        private bool _defaultresource;

        public AppResourceDefinition()
        {
        }

        public string Location {
            get {
                return this.location;
            }
            set {
                this.location = value;
            }
        }

        public string ManifestFile {
            get {
                return this.manifestFile;
            }
            set {
                this.manifestFile = value;
            }
        }

        public ElementSummary GetSummary(string affectedProperty, bool withLineInfo = true)
        {
            // The source file name is ManifestFile with AnalysisLocation and one separator
            // character cut off. For example, "C:\a\app\r.resx" with location "C:\a" (length 4)
            // gives "app\r.resx". ManifestFile must start with AnalysisLocation.
            ElementSummaryData data = new ElementSummaryData(base.ParentPackage) {
                Name = this.Location, WspRelativeFileName = this.Location, WspRelativeSourceCodeFilename = this.ManifestFile.Substring(base.ParentApplication.AnalysisLocation.Length + 1), HiveRelativeFileName = string.Empty, Target = affectedProperty, TempFileName = this.ManifestFile
            };
            return new ElementSummary(data);
        }
    
        [XmlIgnore]
        public Dictionary<string, string> DisplayProperties {
            get {
                return new Dictionary<string, string> {
                    { aa.iy(-2119107243), this.Location }, { aa.iy(-2119107238), LongFilenameHelper.GetFileLength(this.ManifestFile).ToString() }
                };
            }
        }

        public string Locale {
            get {
                //Culture is part of file
                string fullfilename = System.IO.Path.GetFileNameWithoutExtension(this.ManifestFile);
                // The locale is whatever follows the last marker in the file name, with the
                // extension already removed. A name without the marker yields an empty string.
                if (fullfilename.Contains(aa.iy(-2119107253)))
                {
                    return fullfilename.Substring(fullfilename.LastIndexOf(aa.iy(-2119107253)) + 1);
                }
                return string.Empty;
            }
        }

        /// <summary>
        /// There is nothing to load for a resource file, so build-up does no work.
        /// </summary>
        protected override void OnBuildUp(IServiceProvider serviceProvider)
        {
        }

        public string UniqueIdentifier {
            get {
                return DependencyHelper.MakeSafeUniqueIdentifier(this, new string[] { this.Location });
            }
        }

        public string ReadableElementName {
            get {
                // When the path has no backslash or slash, the whole ManifestFile is returned.
                return LongFilenameHelper.GetFileName(this.ManifestFile);
            }
        }

        public bool IsSameId(string id)
        {
            // This is a case-insensitive suffix match. The id "r.resx" matches a Location of
            // "Res/R.RESX".
            if (this.Location.EndsWith(id, StringComparison.InvariantCultureIgnoreCase))
            {
                return true;
            }
            return false;
        }

        public bool IsDefaultResource
        {
            get { return _defaultresource; }
            set { _defaultresource = value; }
        }

        public string Filename
        {
            get { return Path.GetFileName(manifestFile); }
        }
    }
}
