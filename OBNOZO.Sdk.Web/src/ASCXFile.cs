/*
 * An ASP.NET user control (.ascx).
 */
using OBNOZO.Sdk.Model;

namespace OBNOZO.Sdk.Web {
	/// <summary>
	/// Declares only a constructor, so everything else it does is inherited from HTMLParsableFile.
	/// </summary>
	public class ASCXFile : HTMLParsableFile {
		/// <summary>
		/// Hands all three arguments to the base constructor unchanged and does nothing further.
		/// </summary>
		public ASCXFile(IChildItem childItem, IElementSummaryProvider summaryProvider, string sourceFilePath)
			: base(childItem, summaryProvider, sourceFilePath) {
		}
	}
}
