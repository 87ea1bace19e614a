/*
 * Wraps one script file on disk so that findings can point into it. The file is described by its
 * parent element when that element provides summaries (a script inside a solution, app or
 * WebDeploy package); a script loaded on its own describes itself. GetSummary overwrites the
 * location fields with this file's path, and GetSummaryWithLineInfo adds a line on top. The content
 * properties reread the file on every access. Suppressions are those of the parent chain.
 */
using System.IO;
using System.Xml.Serialization;
using OBNOZO.Sdk.Helpers;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Utilities;
using OBNOZO.Sdk.Visitor;

namespace OBNOZO.Sdk.JavaScript
{
	/// <summary>
	/// A script file of the project.
	/// </summary>
	[DependencyInformation(CanContainElements = false, OmitElementInTree = true, OmitElementIfNoNotifications = true)]
	public class InternalJSFile : IElementSummaryProvider
	{
		private readonly IChildItem parent;

		/// <summary>
		/// Creates a new instance of the InternalJSFile class
		/// </summary>
		/// <param name="parent">The item the file was found in; it delivers the parent package, the parent application and the suppressions.</param>
		/// <param name="sourceFilePath">The path to the script file.</param>
		public InternalJSFile(IChildItem parent, string sourceFilePath)
		{
			this.parent = parent;
			this.SourceFilePath = sourceFilePath;
			this.SummaryProvider = parent as IElementSummaryProvider ?? this;
			this.ParentPackage = parent.ParentPackage;
			this.ParentApplication = parent.ParentApplication;
		}

		public string SourceFilePath { get; private set; }

		/// <summary>
		/// The element that describes this file: the parent element, or the file itself when the parent provides no summaries.
		/// </summary>
		[XmlIgnore()]
		[DoNotIterateAttribute()]
		public IElementSummaryProvider SummaryProvider { get; private set; }

		[XmlIgnore()]
		[DoNotIterateAttribute()]
		public IPackage ParentPackage { get; private set; }

		[XmlIgnore()]
		[DoNotIterateAttribute()]
		public ISharePointApplication ParentApplication { get; private set; }

		public string FileName {
			get { return Path.GetFileName(SourceFilePath); }
		}

		public string FileContent {
			get { return LongFilenameHelper.ReadAllText(SourceFilePath); }
		}

		public string[] FileContentLines {
			get { return LongFilenameHelper.ReadAllLines(SourceFilePath); }
		}

		#region IElementSummaryProvider Members

		public string ReadableElementName {
			get { return SummaryProvider == this ? FileName : SummaryProvider.ReadableElementName; }
		}

		public ElementSummary GetSummary(string affectedProperty, bool withLineInfo = true)
		{
			ElementSummary es = SummaryProvider == this
				? new ElementSummary(ParentPackage, FileName, affectedProperty) { WspRelativeFilename = FileName }
				: SummaryProvider.GetSummary(affectedProperty, withLineInfo);
			// The line fields are reset because a borrowed summary describes the parent element,
			// not a position in this file.
			es.SourceCodeLocation = SourceFilePath;
			es.TempFileName = SourceFilePath;
			es.LineNumber = 0;
			es.LinePosition = 0;
			es.SourceCodeLineNumber = 0;
			// Relative to the analysis folder when the file lies in it, else the bare file name.
			string location = ParentApplication == null ? null : ParentApplication.AnalysisLocation;
			es.WspRelativeSourceCodeFilename = !string.IsNullOrEmpty(location) && SourceFilePath.StartsWith(location)
				? SourceFilePath.Substring(location.Length).TrimStart('\\', '/')
				: FileName;
			return es;
		}

		#endregion IElementSummaryProvider Members

		public ElementSummary GetSummaryWithLineInfo(int lineNumber)
		{
			ElementSummary es = this.GetSummary(null, false);
			es.SetLineNumbers(lineNumber, 0, lineNumber, 0);
			return es;
		}

		public SuppressMessageInfo GetSuppressMessageInfo()
		{
			return parent.GetSuppressMessageInfo();
		}
	}
}
