/*
 * Turns one stylesheet into a CSSFile model under its parent: the application for a stylesheet
 * given on its own, or the package element it was found in.
 */
using System;
using System.Collections.Generic;
using OBNOZO.Sdk.Model;

namespace OBNOZO.Sdk.CSS
{
	public class CSSFileLoader : IModelPartLoader
	{
		#region IModelPartLoader Members

		public List<string> LoadableExtensions() {
			return new List<string>() { "css" };
		}

		#endregion

		#region IModelLoader Members

		public int ExecutionOrder {
			get { return 200; }
		}

		public List<IModel> LoadModelFromFile(string cssFile, string searchFolder, string analysisFolder, IServiceProvider serviceProvider, IChildItem parent) {
			return new List<IModel>() { new CSSFile(parent, cssFile) };
		}

		#endregion
	}
}
