/*
 * Models an unpacked WebDeploy package folder. Location must be set before BuildUp. OnBuildUp then
 * derives the manifest path and package name, reads archive.xml and parameters.xml through the
 * deserializer service when they exist, finds the content root, and creates a WebDeployFile for
 * each file below ContentLocation. Each file builds its full path from ContentLocation, so ContentLocation
 * is settled before the files are built up. The IPackage members report fixed values for type,
 * version and deployment path.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using OBNOZO.Engine.PortableSerializer;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Model.WebDeploy;
using OBNOZO.Sdk.Engine;
using System.IO;
using OBNOZO.Sdk.Dependencies;
using System.Xml.Serialization;
using System.Collections;
using OBNOZO.Sdk.Utilities;
using System.Xml.Schema;
using OBNOZO.Sdk.Helpers;

namespace OBNOZO.Sdk.Web.Model
{
    /// <summary>
    /// This class holds the manifest file and all content files of a WebDeploy package.
    /// </summary>
    [Category("WebDeploy Packages")]
    [DependencyInformation(CanContainElements = true)]
    public class WebDeployPackage : ChildItem<object>, IElementSummaryProvider, IDependencyInformationProvider, IPackage, IModel
    {
        private string _location;
        /// <summary>
        /// Default constructor of the WebDeployPackage class.
        /// </summary>
        public WebDeployPackage()
        {
            // The list starts non-null so WebDeployFiles can be iterated before BuildUp, which
            // replaces it.
            this.WebDeployFiles = new List<WebDeployFile>();
            this.ContentLocation = "";
        }

        [XmlIgnore]
        public string Location {
            get { return _location; }
            set { _location = value; }
        }


        /// <summary>
        /// This property holds the content path of the application, which need not equal the Location of the WebDeploy package.
        /// </summary>
        [XmlIgnore]
        public string ContentLocation { get; set; }

        [XmlIgnore()]
        public string ManifestFile {
            get;
            private set;
        }

        [XmlIgnore()]
        public string ManifestLocation {
            get;
            private set;
        }


        [XmlIgnore()]
        public string WebDeployPackageName {
            get;
            private set;
        }

        [XmlIgnore()]
        public string UniqueIdentifier {
            get { return "WEBDEPLOY_" + this.WebDeployPackageName; }
        }
        public bool IsSameId(string id) {
            if (id == this.UniqueIdentifier) {
                return true;
            }
            return false;
        }

        [XmlIgnore()]
        public sitemanifest SiteManifest { get; private set; }

        [XmlIgnore()]
        public parameters Parameters { get; private set; }

        [XmlIgnore()]
        public List<WebDeployFile> WebDeployFiles { get; set; }

        [XmlIgnore()]
        [DoNotIterate()]
        public IEnumerable<object> Enumerated { get; set; }

        protected override void OnBuildUp(IServiceProvider serviceProvider) {
            // Resets the list so that a repeated BuildUp does not keep files from an earlier run;
            // the list stays empty when no content root is found.
            WebDeployFiles = new List<WebDeployFile>();
            this.ManifestFile = System.IO.Path.Combine(this.Location, "archive.xml");
            this.ManifestLocation = LongFilenameHelper.GetDirectoryName(this.ManifestFile);
			// The name is the last folder of Location without the WEBDEPLOY_ prefix; a folder from
			// ZIPWebFileLoader such as ZIP_site keeps its prefix and gives ZIP_site.
			this.WebDeployPackageName = LongFilenameHelper.GetLastPathEntry(_location).Replace("WEBDEPLOY_", "");


			var fs = serviceProvider.GetService<IFileSystemServices>();
			var ds = serviceProvider.GetService<IDeserializer>();
            // A missing archive.xml leaves SiteManifest null, and GetContentPath then returns
            // null.
            if (LongFilenameHelper.FileExists(this.ManifestFile))
            {
                SiteManifest = ds.Deserialize<sitemanifest>(this.ManifestFile);
            }
            string parameterFile = System.IO.Path.Combine(this.Location, "parameters.xml");
			if (LongFilenameHelper.FileExists(parameterFile)) {
                Parameters = ds.Deserialize<parameters>(parameterFile);
            }
            string contentDir = Path.Combine(this.Location, "Content");
            // Must run after SiteManifest is read, because GetContentPath searches the manifest's
            // content paths.
            this.ContentLocation = GetContentPath(contentDir);
			string[] allFiles = LongFilenameHelper.GetFiles(contentDir, SearchOption.AllDirectories);
            if (string.IsNullOrEmpty(ContentLocation))
            {
				// The fallback is the shortest folder that holds any file: files in
				// Content\C_C\site and Content\C_C\site\css give Content\C_C\site. With no files
				// it stays null, and no WebDeployFile is created.
				this.ContentLocation = allFiles.Select(file => LongFilenameHelper.GetDirectoryName(file)).OrderBy(dir => dir.Length).FirstOrDefault();
            }
            if (!string.IsNullOrEmpty(this.ContentLocation))
            {
                List<WebDeployFile> contentFiles = new List<WebDeployFile>();
                foreach (string file in allFiles)
                {
                    // Files outside ContentLocation are skipped, and the +1 drops the separator,
                    // so ...\site\css\a.css becomes css\a.css.
                    if (!file.StartsWith(this.ContentLocation + Path.DirectorySeparatorChar, StringComparison.OrdinalIgnoreCase))
                    {
                        continue;
                    }
                    string relativePath = file.Substring(this.ContentLocation.Length + 1);
                    var f = new WebDeployFile() { 
                        Location = relativePath
                    };
                    contentFiles.Add(f);
                }
                this.WebDeployFiles = contentFiles;
                // Files are built up with this package as their parent only after the list is
                // assigned.
                this.WebDeployFiles.Each(webdeployFile => webdeployFile.BuildUp(this, serviceProvider));
            }
        }
        private string GetContentPath(string contentDir) {
            string pathRelativ = "";
            if (this.SiteManifest != null && this.SiteManifest.iisApp != null) {
                foreach (sitemanifestIisApp iisapp in this.SiteManifest.iisApp)
                {
                    if (iisapp.contentPath != null)
                    {
                        foreach (sitemanifestIisAppContentPath path in iisapp.contentPath)
                        {
                            if (!string.IsNullOrEmpty(path.path))
                            {
                                pathRelativ = path.path;
                                // Keeps the manifest path from its first backslash on, so
                                // C:\inetpub\site becomes \inetpub\site (a path without one, such as
                                // site, becomes \site), which is then matched as
                                // a suffix of a folder under Content, its separators read as
                                // backslashes.
                                pathRelativ = pathRelativ.IndexOf("\\") >= 0 ? pathRelativ.Substring(pathRelativ.IndexOf("\\")) : "\\" + pathRelativ;
                                foreach (string directory in LongFilenameHelper.GetDirectoriesRecursively(contentDir, "*.*", SearchOption.AllDirectories))
                                {
                                    if (directory.Replace('/', '\\').EndsWith(pathRelativ))
                                    {
                                        // The first content path with a matching folder wins, and
                                        // among several matching folders the enumeration order of
                                        // GetDirectoriesRecursively decides.
                                        return directory;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // Null signals that no match was found, and OnBuildUp then falls back to the shortest
            // folder.
            return null;
        }


        [XmlIgnore()]
        public Dictionary<string, string> DisplayProperties {
            get { return new Dictionary<string, string>(); }
        }

        [XmlIgnore()]
        public string ReadableElementName {
            get { return this.WebDeployPackageName; }
        }
        public ElementSummary GetSummary(string affectedProperty, bool withLineInfo = true ) {
            ElementSummaryData data = new ElementSummaryData(this);
            data.Name = this.WebDeployPackageName;
            data.HiveRelativeFileName = "archive.xml";
            data.WspRelativeFileName = "archive.xml";
            // ManifestFile must lie under the application's AnalysisLocation, and the +1 drops the
            // separator.
            data.WspRelativeSourceCodeFilename = this.ManifestFile.Substring(base.ParentApplication.AnalysisLocation.Length + 1);
            data.TempFileName = this.ManifestFile;
            return new ElementSummary(data);
        }
        /// <summary>
        /// This function returns the folder name used for the WebDeploy package of the given app file.
        /// </summary>
        public static string ZIPPathFromAppFileName(string appfile)
        {
            // C:\Apps\site.app gives WEBDEPLOY_site, the prefix that OnBuildUp strips again from
            // the folder name.
            return "WEBDEPLOY_" + Path.GetFileNameWithoutExtension(appfile);
        }


        #region IPackage Members

        public string PackageName {
            // Appends .zip to the package name, so site gives site.zip.
            get { return this.WebDeployPackageName + ".zip"; }
        }

        public string PackageFolder {
            get { return this.Location; }
        }

		public int TargetSharePointVersion {
			get { return 15; }
		}

		public string PackageType {
			get { return "Remote App"; }
		}

        public string PackageDeploymentPath {
            get { return "RemoteWeb"; }
        }

        #endregion
    }
}
