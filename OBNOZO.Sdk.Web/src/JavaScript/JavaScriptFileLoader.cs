/*
 * Turns one script file into a JavaScriptFile model under its parent: the application for a script
 * given on its own, or the package element a script was found in.
 */
using System;
using System.Collections.Generic;
using OBNOZO.Sdk.Model;

namespace OBNOZO.Sdk.JavaScript
{
	public class JavaScriptFileLoader : IModelPartLoader
	{
		#region IModelPartLoader Members

		public List<string> LoadableExtensions() {
			return new List<string>() { "js" };
		}

		#endregion

		#region IModelLoader Members

		public int ExecutionOrder {
			get { return 200; }
		}

		public List<IModel> LoadModelFromFile(string scriptFile, string searchFolder, string analysisFolder, IServiceProvider serviceProvider, IChildItem parent) {
			return new List<IModel>() { new JavaScriptFile(parent, scriptFile) };
		}

		#endregion
	}
}
