/*
 * An ASP.NET page (.aspx, .asp) or master page (.master).
 */
using OBNOZO.Sdk.Model;

namespace OBNOZO.Sdk.Web {
	public class ASPXFile : HTMLParsableFile {
		public ASPXFile(IChildItem childItem, IElementSummaryProvider summaryProvider, string sourceFilePath)
			: base(childItem, summaryProvider, sourceFilePath) {
		}
	}
}
