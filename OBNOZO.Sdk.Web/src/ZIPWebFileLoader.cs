/*
 * Loads a .zip archive as a WebDeploy package. The archive is unpacked into a ZIP_-prefixed folder
 * under the analysis folder, and a WebDeployPackage pointed at that folder builds up its manifest,
 * parameters and content files.
 */
using System;
using System.Collections.Generic;
using System.IO;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Helpers;
using OBNOZO.Sdk.Web.Model;
using OBNOZO.Sdk.Utilities;

namespace OBNOZO.Sdk.Web
{
	public class ZIPWebFileLoader : IModelPartLoader
	{
		#region IModelPartLoader Members

		public event Action<string> LogMessage;

		public List<string> LoadableExtensions() {
			return new List<string>() { "zip" };
		}

		#endregion

		#region IModelLoader Members

		public int ExecutionOrder {
			// Returns a lower value than WebFileLoader's 200.
			get { return 80; }
		}

		public List<IModel> LoadModelFromFile(string webFile, string searchFolder, string analysisFolder, IServiceProvider serviceProvider, IChildItem parent) {
			var ret = new List<IModel>();

			// Removes every ".zip" occurrence, so site.zip gives site and the extraction folder
			// ZIP_site.
			string fname = LongFilenameHelper.GetLastPathEntry(webFile).Replace(".zip", "");
			string tmpLocation = "ZIP_" + fname;
			string extractFolder = Path.Combine(analysisFolder, tmpLocation); ;
			Zip.ExtractZipToFolder(webFile, extractFolder);
			var wdPackage = new WebDeployPackage();
			wdPackage.Location = extractFolder;
			wdPackage.BuildUp(parent, serviceProvider);

			ret.Add(wdPackage);
			return ret;
		}

		private void LogDebug(string message) {
			LogMessage.Raise(message);
		}
		#endregion
	}
}
