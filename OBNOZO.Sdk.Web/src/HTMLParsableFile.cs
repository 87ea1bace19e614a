/*
 * A web source file whose markup can be parsed: a page, master page, user control or HTML file.
 * On top of InternalSourceFile it gives the content as an HTML document and takes part in the
 * model as a model of its own, loaded by WebFileLoader under the element that references it.
 */
using System;
using HtmlAgilityPack;
using OBNOZO.Sdk.Model;

namespace OBNOZO.Sdk.Web {
	public class HTMLParsableFile : InternalSourceFile, IModel {
		public HTMLParsableFile(IChildItem childItem, IElementSummaryProvider summaryProvider, string sourceFilePath)
			: base(childItem, summaryProvider, sourceFilePath) {
		}

		/// <summary>
		/// Places the file under its parent: package and application come from the parent.
		/// </summary>
		public void BuildUp(IChildItem parent, IServiceProvider serviceProvider) {
			this.ParentPackage = parent.ParentPackage;
			this.ParentApplication = parent.ParentApplication;
		}

		/// <summary>
		/// Parses the current file content; malformed markup is read as far as it goes, as a
		/// browser would.
		/// </summary>
		public HtmlDocument GetAsHtmlNode() {
			var document = new HtmlDocument();
			document.LoadHtml(this.FileContent);
			return document;
		}
	}
}
