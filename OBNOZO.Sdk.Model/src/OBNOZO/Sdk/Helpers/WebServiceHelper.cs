/*
 * Scans the lines of a .svc file for a ServiceHost directive and returns the Service attribute
 * value from the first line that matches, or null if no line does.
 */
using System.Text.RegularExpressions;

namespace OBNOZO.Sdk.Helpers
{
	/// <summary>
	/// This class provides helper funcions to analyze webservice *.svc 
	/// files.
	/// </summary>
	public static class WebServiceHelper
	{
		/// <summary>
		/// Gets the value of the Service attribute of the ServiceHost directive.
		/// </summary>
		/// <param name="fileContentLines">The file content lines.</param>
		/// <returns></returns>
		public static string GetValueOfAttributeService(string[] fileContentLines)
		{
			Regex svcparser;
			foreach (string line in fileContentLines)
			{
				var content = line;
				// Putting each "<%@" on its own line keeps one match from spanning two directives,
				// because "." does not match a newline without Singleline.
				content = content.Replace("<%@", System.Environment.NewLine + "<%@");
				// IgnorePatternWhitespace drops the spaces in the pattern, so no blank is required
				// around "ServiceHost". RightToLeft makes the last directive on a line the one
				// returned.
				svcparser = new Regex(@"<%@.*ServiceHost .* Service=""(?<assemblyName>.*)"".*%>", RegexOptions.RightToLeft | RegexOptions.IgnorePatternWhitespace | RegexOptions.IgnoreCase);
				foreach (Match match in svcparser.Matches(content))
				{
					return match.Groups["assemblyName"].Value;
				}
			}
			return null;
		}
	}
}
