/*
 * A plain HTML file (.html, .htm).
 */
using OBNOZO.Sdk.Model;

namespace OBNOZO.Sdk.Web {
	public class HTMLFile : HTMLParsableFile {
		public HTMLFile(IChildItem childItem, IElementSummaryProvider summaryProvider, string sourceFilePath)
			: base(childItem, summaryProvider, sourceFilePath) {
		}
	}
}
