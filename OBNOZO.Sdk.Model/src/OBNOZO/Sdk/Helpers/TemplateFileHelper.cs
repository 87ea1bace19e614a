/*
 * Looks up a solution-relative location among the application's template file entries, and falls
 * back to root file entries under a "TEMPLATE\" prefix. One method reports whether either lookup
 * matches; the other returns the matched entry's source code location. Both compare locations
 * case-insensitively through ToLower, and both return false or null for a null application.
 */
using OBNOZO.Sdk.Helpers;
using System.Linq;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Model.Extensions;

namespace OBNOZO.Sdk.Helpers
{
	/// <summary>
	/// This class provides some helperfunctions for template files
	/// </summary>
	public static class TemplateFileHelper
	{
		/// <summary>
		/// Search for a specific location in a solution and returns true
		/// if there is a templatefilereference with this location
		/// This function works for TemplateFiles that are part of an feature as well as for TemplateFiles that are in the 
		/// Template folder of the solution
		/// Location: Please do not use a / at the beginning, the location will be trimmed.
		/// </summary>
		/// <param name="application"></param>
		/// <param name="location"></param>
		/// <returns></returns>
		public static bool IsTemplateFileInSolution(ISharePointApplication application, string location)
		{
			// Leading slashes and backslashes are removed before the null check, so
			// "\LAYOUTS\x.js" is looked up as "LAYOUTS\x.js". Separators inside the string are
			// left as they are.
			location = location.TrimStart(new[] { '\\', '/' });
			if (application == null)
			{
				return false;
			}
			if (application.ChildsOfType<TemplateFileReference>().Where(file => file.Location.ToLower() == location.ToLower()).Any())
			{
				return true;
			}

			// "LAYOUTS\x.js" is tried a second time among root files as "TEMPLATE\LAYOUTS\x.js".
			string templatepathAsRootFile = "TEMPLATE\\" + location;
			var templateFile = application.ChildsOfType<RootFileReference>().Where(file => file.Location.ToLower() == templatepathAsRootFile.ToLower()).FirstOrDefault();
			if (templateFile != null)
			{
				return true;
			}

			return false;
		}

		/// <summary>
		/// This function returns the path Of a TemplateFile on a specific location in a solution
		/// this function handles TemplateFiles that are part of an feature as well as for TemplateFiles that are in the 
		/// Template folder of the solution
		/// If no templatefile exist on this location, the function returns null
		/// Location: Please do not use a / at the beginning.	
		/// </summary>
		/// <param name="application"></param>
		/// <param name="location"></param>
		/// <returns></returns>
		public static string GetPathToTemplateFileInSolution(ISharePointApplication application, string location)
		{
			// Unlike IsTemplateFileInSolution, the location is used as given, with no trimming of
			// leading separators.
			if (application == null)
			{
				return null;
			}
			TemplateFileReference templateFile = application.ChildsOfType<TemplateFileReference>().Where(file => file.Location.ToLower() == location.ToLower()).FirstOrDefault();
			if (templateFile != null)
			{
				// The first matching template file wins over any root file, and its summary
				// supplies the returned path.
				return templateFile.GetSummary(true).SourceCodeLocation;
			}

			string templatepathAsRootFile = "TEMPLATE\\" + location;
			var rootFile = application.ChildsOfType<RootFileReference>().Where(file => file.Location.ToLower() == templatepathAsRootFile.ToLower()).FirstOrDefault();
			if (rootFile != null)
			{
				return rootFile.GetSummary(true).SourceCodeLocation;
			}
			return null;

		}
	}
}
