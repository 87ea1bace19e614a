/*
 * Turns one page, master page, user control or HTML file into a model element. ASPXFile, ASCXFile
 * or HTMLFile is chosen by extension, and each is built up against the parent, which also supplies
 * its summary data.
 */
using System;
using System.Collections.Generic;
using OBNOZO.Sdk.Utilities;
using OBNOZO.Sdk.Model;
using System.IO;

namespace OBNOZO.Sdk.Web
{
	public class WebFileLoader : IModelPartLoader
	{
		#region IModelPartLoader Members

		public event Action<string> LogMessage;

		public List<string> LoadableExtensions() {
			return new List<string>() { "aspx", "asp", "html", "htm", "master", "ascx" };
		}

		#endregion

		#region IModelLoader Members

		public int ExecutionOrder {
			get { return 200; }
		}

		public List<IModel> LoadModelFromFile(string webFile, string searchFolder, string analysisFolder, IServiceProvider serviceProvider, IChildItem parent) {
			var ret = new List<IModel>();
			// Only parents that can provide summaries are used, because each file takes the parent
			// as its summary provider; any other parent yields an empty list.
			if (parent is IElementSummaryProvider) {
				// The switch is case-sensitive, so a file ending in .ASPX matches no case and also
				// yields an empty list.
				string extension = Path.GetExtension(webFile).Replace(".", "");
				switch (extension) {
					case "aspx":
					case "asp":
					case "master":
						var aspx = new ASPXFile(parent, (IElementSummaryProvider)parent, webFile);
						aspx.BuildUp(parent, serviceProvider);
						ret.Add(aspx);
						break;
					case "ascx":
						var ascx = new ASCXFile(parent, (IElementSummaryProvider)parent, webFile);
						ascx.BuildUp(parent, serviceProvider);
						ret.Add(ascx);
						break;
					case "html":
					case "htm":
						var html = new HTMLFile(parent, (IElementSummaryProvider)parent, webFile);
						html.BuildUp(parent, serviceProvider);
						ret.Add(html);
						break;
				}
			}
			return ret;
		}

		private void LogDebug(string message) {
			LogMessage.Raise(message);
		}
		#endregion
	}
}
