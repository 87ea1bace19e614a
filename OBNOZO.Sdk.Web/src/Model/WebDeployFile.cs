/*
 * Represents one file under a WebDeploy package's content folder. The package sets Location to the
 * file's path relative to its ContentLocation. OnBuildUp joins the two into ManifestFile, the full
 * path that the name, summary and identifier members read, so it must run before any of them is
 * used.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using OBNOZO.Sdk.Model;
using System.Xml.Serialization;
using OBNOZO.Sdk.Dependencies;
using OBNOZO.Sdk.Helpers;

namespace OBNOZO.Sdk.Web.Model {
	/// <summary>
	/// A file inside the content folder of a WebDeploy package.
	/// </summary>
	[Category("WebDeploy Files")]
	[Description("WebDeploy File")]
	public class WebDeployFile : ChildItem<WebDeployPackage>, IElementSummaryProvider, IDependencyInformationProvider {

		[XmlIgnore()]
		public string Location {get;set;}

		[XmlIgnore()]
		public string ManifestFile { get; private set; }

		[XmlIgnore()]
		public string ManifestLocation { get; private set; }


		[XmlIgnore()]
		public string UniqueIdentifier {
			// The identifier uses the full path, so two files with the same name in different
			// folders get different ids.
			get { return "WEBDEPLOYFile_" + ManifestFile; }
		}
		public bool IsSameId(string id) {
			if (id == this.UniqueIdentifier) {
				return true;
			}
			else {
				return false;
			}
		}
		protected override void OnBuildUp(IServiceProvider serviceProvider) {
			this.ManifestFile = System.IO.Path.Combine(this.Parent.ContentLocation, Location);
			this.ManifestLocation = LongFilenameHelper.GetDirectoryName(this.ManifestFile);
		}

		[XmlIgnore()]
		public Dictionary<string, string> DisplayProperties {
			get {
				var dict = new Dictionary<string, string>();
				dict.Add("Filename", this.ReadableElementName);
				dict.Add("Folder", this.ManifestLocation);
				return dict;
			}
		}

		[XmlIgnore()]
		public string ReadableElementName {
			get { 
				// Returns the text after the last separator: C:\A\Content\site\a.aspx gives
				// a.aspx.
				return LongFilenameHelper.GetFileName(this.ManifestFile); }
		}
		public ElementSummary GetSummary(string affectedProperty, bool withLineInfo = true ) {
			ElementSummaryData data = new ElementSummaryData(this.ParentPackage);
            data.Name = this.ReadableElementName;
            data.HiveRelativeFileName = this.Location;
            data.WspRelativeFileName = this.Location;
			// ManifestFile must start with the application's AnalysisLocation, and the +1 skips
			// the separator, so C:\A and C:\A\ZIP_x\Content\a.aspx give ZIP_x\Content\a.aspx.
			data.WspRelativeSourceCodeFilename = this.ManifestFile.Substring(base.ParentApplication.AnalysisLocation.Length + 1);
			data.TempFileName = this.ManifestFile;
			data.SourceCodeLocation = this.ManifestFile;

			return new ElementSummary(data);
		}
	}
}
