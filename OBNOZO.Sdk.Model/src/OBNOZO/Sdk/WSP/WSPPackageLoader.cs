/*
 * Loads a .wsp package from disk. It unpacks the cabinet into a folder named after the package
 * under the analysis folder, replaces "%20" with spaces in folder names, deserializes manifest.xml
 * from that folder into a SolutionDefinition and builds it up under the given parent. Extraction
 * must finish before the manifest is read. Progress and extraction errors are reported through
 * LogMessage.
 */
using System.IO;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Utilities;
using OBNOZO.Sdk.Engine;
using System.Collections.Generic;
using System;
using OBNOZO.Sdk.Helpers;
using OBNOZO.Sdk.WSP.Cab;
namespace OBNOZO.Sdk.WSP
{
	/// <summary>
	/// This class is for loading a WSP file that is stored on the file system. It creates
	/// a ISharePointApplication model from the extracted WSP package.
	/// </summary>
	public class WSPPackageLoader : IModelPartLoader
	{
		/// <summary>
		/// Get a list of supported extensions
		/// </summary>
		/// <returns></returns>
		public List<string> LoadableExtensions()
		{
			// The extension is given without a leading dot.
			return new List<string>(){"wsp"};
		}

		public event Action<string> LogMessage;


		public int ExecutionOrder
		{
			get
			{
				return 50;
			}
		}

		/// <summary>
		/// Load content of one or multiple models from a file
		/// </summary>
		/// <param name="wspFile"></param>
		/// <param name="searchFolder"></param>
		/// <param name="analysisFolder"></param>
		/// <param name="serviceProvider"></param>
		/// <param name="parent"></param>
		/// <returns></returns>
		public List<IModel> LoadModelFromFile(string wspFile, string searchFolder, string analysisFolder, System.IServiceProvider serviceProvider, IChildItem parent)
		{
			// ermittle Ordnerstruktur für WSP Inhalte
			string folder = GetFolderNameForExtraction(analysisFolder, wspFile);
			// Analysis folder "C:\a" and file "pkg.wsp" give "C:\a\WSP_pkg". Unpacking has to
			// happen first because the manifest is read from that folder.
			ExtractFile(folder, wspFile);

			var solutionParser = serviceProvider.GetService<IDeserializer>();


			var manifest = Path.Combine(folder, "manifest.xml");

			var result = solutionParser.Deserialize<SolutionDefinition>(manifest);
			// Location is set to the extraction folder before BuildUp runs.
			result.Location = folder;
			result.BuildUp(parent, serviceProvider);

			return new List<IModel>() { result };

		}

		private void LogDebug(string message)
		{
			LogMessage.Raise(message);
		}

		/// <summary>
		/// Extracts the file.
		/// </summary>
		/// <param name="extractToDirectory">The extract to directory.</param>
		/// <param name="file">The file.</param>
		private void ExtractFile(string extractToDirectory, string file)
		{
			// because the file is - each time - copied to a different location, it;s necessary to get the
			// real file name first to correctly name the rooted file
			string realFilename = Path.IsPathRooted(file) ? file : Path.Combine(Directory.GetCurrentDirectory(), file);
			try
			{
				LogDebug(string.Format("Starting to extract WSP {0} into folder {1}", realFilename, extractToDirectory));

				// The package is copied under its own name into a new temp folder named "OBNOZOCab"
				// plus six characters of a new Guid, and it is unpacked from that copy. Each load
				// therefore gets its own temp folder.
				string extractionFolder = Path.Combine(Path.GetTempPath(), "OBNOZOCab" + Guid.NewGuid().ToString().Substring(0, 6));
				LongFilenameHelper.CreateDirectory(extractionFolder);

				string finalWSPName = LongFilenameHelper.GetLastPathEntry(realFilename);
				string extensionPath = Path.Combine(extractionFolder, finalWSPName);

				LongFilenameHelper.CopyFile(realFilename, extensionPath);

				CabInfo cif = new CabInfo(extensionPath);

				cif.Unpack(extractToDirectory);

				FixFolderNames(extractToDirectory);
				// The temp copy is deleted only after unpacking and renaming have succeeded.
				LongFilenameHelper.DeleteDirectory(extractionFolder, true);
				LogDebug(string.Format("Finished extracting WSP {0} into folder {1}", realFilename, extractToDirectory));
			}
			catch (Exception ex)
			{
				LogDebug(ex.Message);
				// The bare throw rethrows the original exception after logging its message.
				throw;
			}
		}

		/// <summary>
		/// Fixes the folder names.
		/// Folders whose names contain an encoded space ("%20") are renamed recursively so that they contain a real space.
		/// </summary>
		/// <param name="extractToDirectory">The current extraction target folder.</param>
		private void FixFolderNames(string extractToDirectory)
		{
			try
			{

				// Direct subfolders are renamed first, e.g. "My%20Feature" becomes "My Feature".
				// Only folders are renamed, not files. A failed rename is logged and skipped.
				foreach (var directory in LongFilenameHelper.GetDirectories(extractToDirectory))
				{
					var currentDirectoryName = LongFilenameHelper.GetLastPathEntry(directory);
					if (currentDirectoryName.Contains("%20"))
					{
						try
						{
							currentDirectoryName = currentDirectoryName.Replace("%20", " ");
							var pathchangedDirectoryName = Path.Combine(LongFilenameHelper.GetParentDirectory(directory), currentDirectoryName);
							LongFilenameHelper.MoveDirectory(directory, pathchangedDirectoryName);
						}
						catch (Exception ex)
						{
							LogDebug(string.Format("Could not rename folder {0}:{1}", directory, ex.Message));
						}
					}
				}

				// The folder is listed again after renaming, so the recursion walks the new names.
				foreach (var directory in LongFilenameHelper.GetDirectories(extractToDirectory))
				{
					FixFolderNames(directory);
				}
			}
			catch
			{
				// do nothing
			}
		}


		public string WSPPathFromWSPFileName(string wspFilename)
		{
			// "pkg.wsp" and "C:\x\pkg.wsp" both give "WSP_pkg", so packages with the same file
			// name in different folders share one extraction folder.
			return "WSP_" + Path.GetFileNameWithoutExtension(wspFilename);

		}


		/// <summary>
		/// Ermittelt den Ordnerpfad.
		/// </summary>
		/// <param name="tempDirectory">Das Temp Verzeichnis.</param>
		/// <param name="file">The file.</param>
		/// <returns></returns>
		private string GetFolderNameForExtraction(string tempDirectory, string file)
		{
			return Path.Combine(tempDirectory, WSPPathFromWSPFileName(file));

		}
	}
}
