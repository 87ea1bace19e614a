/*
 * Wraps one web source file on disk so that findings can point into it. The constructor takes the
 * parent item's package, application and summary provider. GetSummary borrows that provider's
 * summary and overwrites its location fields with this file's path. GetSummaryWithLineInfo adds a
 * line and column on top of GetSummary. The content properties reread the file on every access.
 * Dependency identity and display properties are forwarded to the summary provider when it also
 * implements IDependencyInformationProvider; otherwise they fall back to the file name and an
 * empty dictionary.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Serialization;
using OBNOZO.Sdk.Dependencies;
using OBNOZO.Sdk.Utilities;
using OBNOZO.Sdk.Visitor;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Helpers;

namespace OBNOZO.Sdk.Web {
	/// <summary>
	/// A normal file of the Project. The file may have assigned snippets passed.
	/// </summary>
	[DependencyInformation(CanContainElements = false, OmitElementInTree = true, OmitElementIfNoNotifications = true)]
	public class InternalSourceFile : IElementSummaryProvider, IDependencyInformationProvider {
		private IPackage _parentPackage;
		private ISharePointApplication _ParentApplication;

		[DoNotIterate]
		public IElementSummaryProvider SummaryProvider {
			get;
			private set;
		}

		public string SourceFilePath { get; set; }

		[DoNotIterate]
		public IDependencyInformationProvider DependencyInformationProvider { get; set; }

		public InternalSourceFile() {
			
		}

		/// <summary>
		/// Creates a new instance of the InternalSourceFile class
		/// </summary>
		/// <param name="childItem">The item that delivers the parent package and the parent application.</param>
		/// <param name="summaryProvider">An instance of the <see cref="IElementSummaryProvider"/> interface. This class should be a parent of the current one. (I.e. the Web &gt; Sourcecode and this one is the sourcecode, the sourcecode should deliver the <see cref="IElementSummaryProvider"/> as HTML is not a natural source of these data)</param>
		/// <param name="sourceFilePath">The path to the source code file.</param>
		public InternalSourceFile(IChildItem childItem, IElementSummaryProvider summaryProvider, string sourceFilePath) {
			this.SummaryProvider = summaryProvider;
			// Forward slashes become backslashes so the path matches the backslash-separated
			// AnalysisLocation prefix that GetSummary cuts off.
			this.SourceFilePath = sourceFilePath.Replace("/", "\\");
			this.ParentPackage = childItem.ParentPackage;
			this.ParentApplication = childItem.ParentApplication;
			// DependencyInformationProvider stays null unless the summary provider also implements
			// that interface, and UniqueIdentifier, IsSameId and DisplayProperties each check for
			// that null.
			if (summaryProvider is IDependencyInformationProvider) {
				this.DependencyInformationProvider = (IDependencyInformationProvider)summaryProvider;
			}
		}

		[XmlIgnore()]
		[DoNotIterateAttribute()]
		public IPackage ParentPackage {
			get { return _parentPackage; }
			set { _parentPackage = value; }
		}
		[XmlIgnore()]
		[DoNotIterateAttribute()]
		public ISharePointApplication ParentApplication {
			get { return _ParentApplication; }
			set { _ParentApplication = value; }
		}
		#region IElementSummaryProvider Members

		public string ReadableElementName {
			get { return SummaryProvider.ReadableElementName; }
		}

		public ElementSummary GetSummary(string affectedProperty, bool withLineInfo = true) {
			ElementSummary es = SummaryProvider.GetSummary( affectedProperty, withLineInfo);
			es.SourceCodeLocation = SourceFilePath;
			// Line fields are reset to zero because the borrowed summary describes the parent
			// element, not a position in this file.
			es.LineNumber = 0;
			es.LinePosition = 0;
			es.SourceCodeLineNumber = 0;
			es.TempFileName = SourceFilePath;
			// The file path must start with the application's AnalysisLocation, and the extra
			// character skips the separator: C:\A with C:\A\Web\x.aspx gives Web\x.aspx.
			// ParentApplication must be set, or a NullReferenceException follows.
			es.WspRelativeSourceCodeFilename = SourceFilePath.Substring(ParentApplication.AnalysisLocation.Length +1) ;
			return es;
		}

		public string FileContent {
			get {
				return LongFilenameHelper.ReadAllText(SourceFilePath);
			}
		}

		public string FileName {
			get {
				return System.IO.Path.GetFileName(SourceFilePath);
			}
		}

		public string FileExtension {
			get {
				// Takes everything from the last dot, so C:\Site\page.ASPX gives .aspx; with no
				// dot at all, the whole lower-cased path is returned.
				string fExt = SourceFilePath;
				if (fExt.Contains(".")) {
					fExt = fExt.Substring(fExt.LastIndexOf("."));
				}
				return fExt.ToLower();
			}
		}

		public ElementSummary GetSummaryWithLineInfo(int lineNumber, int linePosition) {
			// GetSummary sets the base location first, then line and position overwrite its zeros,
			// and SourceCodeLineNumber mirrors LineNumber.
			ElementSummary es = this.GetSummary(null);
			es.LinePosition = linePosition;
			es.LineNumber = lineNumber;
			es.SourceCodeLocation = this.SourceFilePath;
			es.SourceCodeLineNumber = lineNumber;
			return es;
		}

		public string[] FileContentLines {
			get {
				return LongFilenameHelper.ReadAllLines(SourceFilePath);
			}
		}

		public string[] FileContentLinesWithoutComments {
			get {
				// Removes HTML comments first and then server-side comments, across line breaks,
				// before splitting on CRLF or LF. A multi-line comment therefore collapses, and
				// later indices no longer match the file's physical line numbers.
				return Regex.Replace( Regex.Replace(FileContent, @"<!--.*?-->", string.Empty, RegexOptions.Singleline | RegexOptions.IgnoreCase | RegexOptions.Compiled), @"<%--.*?--%>", string.Empty, RegexOptions.Singleline | RegexOptions.IgnoreCase | RegexOptions.Compiled).Split(new string[] { "\r\n", "\n" }, StringSplitOptions.None);
			}
		}

		public SuppressMessageInfo GetSuppressMessageInfo() {
			return new SuppressMessageInfo();
		}

		#endregion IElementSummaryProvider Members

		#region IDependencyInformationProvider Members

		public string UniqueIdentifier {
			// Without a dependency provider, the bare file name serves as the identifier.
			get { return this.DependencyInformationProvider == null ? FileName : this.DependencyInformationProvider.UniqueIdentifier; }
		}

		public bool IsSameId(string id) {
			// Without a dependency provider, only the file name that UniqueIdentifier returns
			// matches.
			return this.DependencyInformationProvider == null ? string.Equals(FileName, id) : this.DependencyInformationProvider.IsSameId(id);
		}

		public Dictionary<string, string> DisplayProperties {
			get { return this.DependencyInformationProvider == null ? new Dictionary<string, string>() : this.DependencyInformationProvider.DisplayProperties; }
		}
		#endregion
	}
}
