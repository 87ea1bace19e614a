/*
 * The data the known-dependencies provider reads, embedded beside this class: per SharePoint
 * version (12, 14, 15, 16) one configuration of built-in fields, content types, features, list
 * templates and site templates, one list of system files and one of system folders (each entry a
 * "\SharePointRoot\path!" line), and the names of the built-in resource files.
 */
using System.IO;

namespace OBNOZO.Sdk.WSP.Resources
{
	internal static class DependencyResourceFiles
	{
		internal static string SharepointConfiguration12 { get { return Read("SharepointConfiguration12.xml"); } }
		internal static string SharepointConfiguration14 { get { return Read("SharepointConfiguration14.xml"); } }
		internal static string SharepointConfiguration15 { get { return Read("SharepointConfiguration15.xml"); } }
		internal static string SharepointConfiguration16 { get { return Read("SharepointConfiguration16.xml"); } }

		internal static string SharePointSystemFiles12 { get { return Read("SharePointSystemFiles12.txt"); } }
		internal static string SharePointSystemFiles14 { get { return Read("SharePointSystemFiles14.txt"); } }
		internal static string SharePointSystemFiles15 { get { return Read("SharePointSystemFiles15.txt"); } }
		internal static string SharePointSystemFiles16 { get { return Read("SharePointSystemFiles16.txt"); } }

		internal static string SharePointSystemFolders12 { get { return Read("SharePointSystemFolders12.txt"); } }
		internal static string SharePointSystemFolders14 { get { return Read("SharePointSystemFolders14.txt"); } }
		internal static string SharePointSystemFolders15 { get { return Read("SharePointSystemFolders15.txt"); } }
		internal static string SharePointSystemFolders16 { get { return Read("SharePointSystemFolders16.txt"); } }

		internal static string SharePointResXFiles { get { return Read("SharePointResXFiles.txt"); } }

		private static string Read(string name)
		{
			using (var stream = typeof(DependencyResourceFiles).Assembly.GetManifestResourceStream("OBNOZO.Sdk.WSP.Resources." + name))
			using (var reader = new StreamReader(stream))
			{
				return reader.ReadToEnd();
			}
		}
	}
}
