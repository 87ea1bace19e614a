/*
 * A directive of a page or control that names an assembly, such as
 * <%@ Assembly Name="Microsoft.SharePoint, Version=15.0.0.0, ..." %>, with the file and line it
 * stands on. AssemblyName and AssemblyVersion are read from Assembly: the name before the first
 * comma and the major number of its Version part (0 when there is none).
 */
using System.Text.RegularExpressions;

namespace OBNOZO.Sdk.Web {
	public class ASPXAssemblyTag {
		public HTMLParsableFile HTMLParsableFile { get; set; }

		public int LineNumber { get; set; }

		public string Assembly { get; set; }

		public string Namespace { get; set; }

		public string AssemblyName {
			get { return this.Assembly.Split(',')[0].Trim(); }
		}

		public int AssemblyVersion {
			get {
				var version = Regex.Match(this.Assembly, @"Version\s*=\s*(\d+)", RegexOptions.IgnoreCase);
				return version.Success ? int.Parse(version.Groups[1].Value) : 0;
			}
		}
	}
}
