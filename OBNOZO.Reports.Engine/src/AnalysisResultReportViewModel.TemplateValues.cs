/*
 * Turns one analysis result into the values a report template reads: licence and run facts, input
 * files and exceptions, JSON strings of rule notifications, categories and severities, grouped
 * metric, inventory and dependency notifications, and element trees. Most members are read-only
 * properties that recompute from analysisResult on every access. The dependency groupings are
 * built once and cached in fields, each under its own lock. Element trees come from
 * analysisResult.ModellTree: BuildHierarchyNodes walks it recursively and counts rule
 * notifications per element, while EnumerateModelNodes walks one level of it for AllElements and
 * the container views.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Reports;
using OBNOZO.Sdk.Utilities;
using OBNOZO.Reports.Engine.Compression;
using System.Globalization;
using System.Web.Script.Serialization;
using OBNOZO.Engine.PortableSerializer;

namespace OBNOZO.Reports.Engine
{
	public partial class AnalysisResultReportViewModel : ReportViewModel
	{
		/// <summary>
		/// Maps a file name to a viewer type from its last extension, case-sensitively; for example
		/// "site/theme.css" gives ".css" and so "xml", while "Theme.CSS", a name without a dot or
		/// an unlisted extension gives an empty string.
		/// </summary>
		private string GetExtensionType(string fileName) {
			string r = string.Empty;
			// LastIndexOf also finds dots in folder names, so "dir.v1/readme" yields ".v1/readme",
			// which matches no case.
			if (fileName.Contains("."))
				r = fileName.Substring(fileName.LastIndexOf("."));
			switch (r)
			{
			case ".xml":
			case ".css":
			case ".aspx":
			case ".js":
			case ".ttf":
			case ".html":
			case ".jpg":
			case ".png":
				return "xml";
			case ".dll":
				return "dll";
			case ".cs":
				return "cs";
			case ".DateSdk":
				return "SharePointSiteCollection";
			}
			return string.Empty;
		}

		/// <summary>
		/// Tabs count as four spaces and every leading whitespace character adds 10, so "\t  x"
		/// becomes six spaces and gives 60; a whitespace-only line counts all of its characters.
		/// </summary>
		private int GetIndentWidth(string input) {
			input = input.Replace("\t", "    ");

			return (input.Length - input.TrimStart().Length) * 10;
		}

		private Dictionary<int, string> BuildSourceLineMap(RuleNotificationViewModel notification) {
			var annotate = notification.SourceCodeLineNumber;
			int start = notification.SourceCodeLineNumberStart;

			// Keys run upward from SourceCodeLineNumberStart, so start 40 with three lines gives
			// keys 40, 41 and 42; consecutive keys keep ToDictionary from meeting duplicates.
			// Splitting only on '\n' leaves any '\r' at the end of each text. SourceCode must not
			// be null.
			return notification.SourceCode.Split('\n').Select((x, i) => new {
				Text = x,
				Line = i + start
			}).ToDictionary(x => x.Line, x => x.Text);
		}

		public List< SSOMHierarchyNode > SSOMHierarchyAsJSON {
			get {
				// Any exception while building leaves the report with an empty list instead of
				// failing.
				try {
					List< SSOMHierarchyNode > s = BuildHierarchyNodes(analysisResult.ModellTree, 0);
					// BuildHierarchyNodes already replaces a single root with its children, so
					// this second unwrap also replaces a lone top-level element with its own
					// childs.
					if (s.Count() == 1) {
						s = s.Single().childs;
					}
					return s;
				} catch {
				}
				return new List< SSOMHierarchyNode >();
			}
		}

		/// <summary>
		/// Makes one synthetic "root" node per serialized tree and puts that tree's nodes under it,
		/// recursing into each node's own trees with level + 1. When there is exactly one tree, its
		/// root is dropped and its children are returned.
		/// </summary>
		private List< SSOMHierarchyNode > BuildHierarchyNodes(SerializedNode xml, int level) {
			List< SSOMHierarchyNode > nodes = new List< SSOMHierarchyNode >();
			IEnumerable< SerializedTree > ts = xml.SerializedTrees;
			SSOMHierarchyNode root;
			SSOMHierarchyNode n;
			foreach (var item in ts) {
				try {
					root = new SSOMHierarchyNode();
					root.Id = 0;
					root.Title = item.Name;
					root.Type = "root";
					root.Kind = "root";
					root.FilePath = string.Empty;
					root.Level = 0;
					root.childs = new List< SSOMHierarchyNode >();
					// The root is added before its children are built, so an error part way
					// through still leaves the nodes made so far.
					nodes.Add(root);

					foreach (var node in item.SerializedNodes) {
						try {
							n = new SSOMHierarchyNode();
							// Only elements found at the top call level are pinned.
							if (level == 0)
								n.IsPinned = true;

							node.DependencyReadableElementName.Contains("\\Resources\\");
							n.Id = IDStorage.GetID("SP", node.FileName);
							n.Title = node.DependencyReadableElementName;
							n.Type = GetExtension(node.FileName, node.Type);
							n.Kind = node.Type;
							n.Description = node.DependencyUniqueIdentifier;
							n.FilePath = node.WspRelativeLocation;
							// Level holds the number of rule notifications whose dependency ID
							// matches this element's DependencyUniqueIdentifier, not a depth. It
							// scans every notification once per element.
							n.Level = RuleNotifications.Where(e => e.DependencyID == node.DependencyUniqueIdentifier).Count();

							// The node is attached before recursion, so if building its children
							// throws, the node stays without childs.
							root.childs.Add(n);
							if (node.SerializedTrees != null && node.SerializedTrees.Any()) {
								n.childs = BuildHierarchyNodes(node, level + 1);
							}
						} catch {
						}
					}
				} catch {
				}
			}
			if (nodes.Count() == 1) {
				return nodes.Single().childs;
			}

			return nodes;
		}

		public override string SectionHeaderInfo {
			get {
				if (GetReportSection() != null) {
					return GetReportSection().GetSectionHeaderInfo(analysisResult, GetGeneratedReport());
				}
				return string.Empty;
			}
		}

		public override string GeneratedAt {
			// Format "U" is the universal full date/time pattern and converts to UTC, and the
			// fixed en-US culture keeps the text the same on every machine; the short form below
			// uses local time and the current culture.
			get { return analysisResult.DateCreated.ToString("U", CultureInfo.CreateSpecificCulture("en-US")); }
		}

		public override string GeneratedAtFormattedShort {
			get { return analysisResult.DateCreated.ToString(); }
		}

		public override string Key {
			get { return analysisResult.Identifier.OrDefault(String.Empty); }
		}

		public override bool IsTrialLicense {
			get { return analysisResult.LicenseIsTrial; }
		}

		public bool IsFreeVersionAndNoActivationIssue {
			get {
				if (IsFreeVersion && !HasActivationIssue) {
					return true;
				}

				return false;
			}
		}

		public override bool IsFreeVersion {
			get { return analysisResult.LicenseIsFreeVersion; }
		}

		/// <summary>
		/// True only for a free licence combined with one of the four listed analysis types.
		/// </summary>
		public override bool IsLicenseFreeAndUnsupportedAnalysisType {
			get {
				if (IsFreeVersion) {
					if (AnalysisType == AnalysisType.Visitor)
						return true;
					if (AnalysisType == AnalysisType.RuleRize)
						return true;
					if (AnalysisType == AnalysisType.InventoryRize)
						return true;
					if (AnalysisType == AnalysisType.Dependency)
						return true;
				}

				return false;
			}
		}

		public override string LicenseIsFreeVersionReason {
			get {
				if (!string.IsNullOrEmpty(analysisResult.LicenseIsFreeVersionReason))
					return analysisResult.LicenseIsFreeVersionReason;

				return string.Empty;
			}
		}

		public override string GeneratedWith {
			get { return analysisResult.GeneratedWith.OrDefault("OBNOZO " + analysisResult.VersionNumber); }
		}

		public override string LicensedForEmail {
			get { return ReportHelper.MakeHTMLSafe(analysisResult.LicensedForEmail); }
		}

		public override string HTMLSafeLicense {
			get { return ReportHelper.MakeHTMLSafe(analysisResult.License); }
		}

		public string ExecutionDurationFormatted {
			get {
				// For example 93784 seconds gives "1.02:03:04"; the escaped separators are
				// required by TimeSpan custom format strings.
				var t = TimeSpan.FromSeconds(analysisResult.ExecutionDurationInSeconds);
				return t.ToString(@"d\.hh\:mm\:ss");
			}
		}

		public string SettingsFile
		{
			get { return analysisResult.SettingsName; }
		}

		public List< string > InputFiles
		{
			get {
				return analysisResult.SourceFiles.Select(file => file.Path).ToList();
			}
		}

		public List< ExceptionViewModel > Exceptions {
			get {
				return analysisResult.Exceptions.Where(IsAnalysisTypeMatch).Select(exception => new ExceptionViewModel(exception)).ToList();
			}
		}

		/// <summary>
		/// Rebuilds and filters the whole exception list on every call.
		/// </summary>
		public override int ExceptionsCount {
			get { return Exceptions.Count(); }
		}

		public string ExceptionsGroupedByVisitorAsJSON {
			get { return ExceptionsGroupedByVisitor.AsJSON(); }
		}

		public IEnumerable< Grouping > ExceptionsGroupedByVisitor {
			get { return Exceptions.GroupBy(e => e.VisitorName).Select(items => new Grouping() { Key = items.Key, Value = items }); }
		}

		public static string AnonymizeCompanyNames(string company) {
			// A field a finding leaves unset (e.g. the suppression message) comes back as it is.
			if (company == null)
				return company;
			company.Contains("(C)");

			return company;
		}

		public IEnumerable< IGrouping< string, string > > InputFilesGroupByFolder {
			get {
				// Each full path is grouped under its folder.
				return InputFiles.Select(i => new {
					FullName = i,
					Folder = System.IO.Path.GetDirectoryName(i)
				}).GroupBy(i => i.Folder, i => i.FullName);
			}
		}

		public int MaxRuleViolationsPerCategoryWithSource
		{
			get
			{
				// Passes 30 as the default for this configuration key; the next property does the
				// same with 50.
				return ConfigurationHelper.GetValueAsInt("Report_Max_RuleViolations_Per_Category_With_Source", 30);
			}
		}

		public int MaxRuleViolationsPerCategorySource
		{
			get
			{
				return ConfigurationHelper.GetValueAsInt("Report_Max_RuleViolations_Per_Category_Source", 50);
			}
		}

		public int MaxNotificationsPerVisitor
		{
			get
			{
				return 1000;
			}
		}

		public string RuleNotificationsAsJSON
		{
			get
			{
				var notifications = RuleNotifications;
				// MaxJsonLength is raised because JavaScriptSerializer throws once output passes
				// its default limit, which large reports can exceed.
				return new JavaScriptSerializer
				{
					MaxJsonLength = Int32.MaxValue
				}.Serialize(notifications);
			}
		}

		public string RuleCategoriesAsJSON
		{
			get
			{
				// Per category, Max is the severity of the notification with the largest enum
				// value (the first such one on ties), as text; Count is the category size.
				var severityGroups = from r in RuleNotifications
									 group r by r.VisitorCategoryName into g
									 select new { Category = g.Key, Max = g.OrderByDescending(n => (int)n.Severity).First().Severity.ToString(), Count = g.Count() };

				return new JavaScriptSerializer
				{
					MaxJsonLength = Int32.MaxValue
				}.Serialize(severityGroups);
			}
		}

		public string SeveritiesAsJSON
		{
				get
				{
						// Counts come from analysisResult.RuleNotifications directly, not from the
						// RuleNotifications property used by the two properties above.
						var severityGroups = from r in analysisResult.RuleNotifications
											 group r by r.Severity into g
											 select new { Key = g.Key, Count = g.Count() };

						return new JavaScriptSerializer
						{
								MaxJsonLength = Int32.MaxValue
						}.Serialize(severityGroups);
				}
		}

		public List< DependencyInspectorNotification > DependenciesAsJSON
		{
			get
			{
				return DependencyNotifications.Select(d => new DependencyInspectorNotification()
				{
					DependencyType = d.VisitorDependencyType,
					SourceCategory = d.SourceElementCategory,
					SourceDisplayName = d.SourceElementDisplayName,
					SourceElementType = d.SourceElementType,
					SourcePackageName = d.SourceSolution,
					SourceElementId = d.SourceElementId,
					Relationsship = d.Relationsship,
					TargetCategory = d.TargetElementCategory,
					TargetDisplayName = d.TargetElementDisplayName,
					TargetElementType = d.TargetElementType,
					TargetElementId = d.TargetElementId,
					TargetPackageName = d.TargetSolution,
					IsSharePoint = d.IsSharePoint,
					IsExternal = d.IsExternal,
					IsCrossPackage = d.IsCrossPackage
				}).ToList();
			}
		}

		public string DependencyInspectorDataCompressed
		{
			get
			{
				DependencyInspectorData data = new DependencyInspectorData();
				data.Notifications5 = DependenciesAsJSON;
				var hier = BuildHierarchy(analysisResult.ModellTree, 0);
				foreach (var i in hier) {
					// BuildPackageNameFilter runs on each top node before ToJSON, so the
					// serialized and compressed tree reflects it.
					i.BuildPackageNameFilter();
				}
				data.TreeNodes = hier;
				return SevenZipHelper.Compress(this.ToJSON(data));
			}
		}

		public IEnumerable< GroupResult > DependenciesGroupedByTargetElement
		{
			get
			{
				// Notifications without a target are dropped and the rest are sorted by target
				// path before grouping.
				return analysisResult.DependencyNotifications.
												Where(d => d.Target != null).
												OrderBy(d => d.TargetRelativeFilePath).
												GroupByMany(
													d => d.TargetRelativeFilePath
													).
												ToList();
			}
		}

		public IEnumerable< VisitorGroupResultViewModel > MetricVisitorGroups
		{
			get
			{
				// The index passed to each group is its position in first-appearance order of
				// visitor names.
				var results = MetricNotifications.GroupBy(n => n.VisitorName)
							  .Select((grouped, index) => new VisitorGroupResultViewModel(grouped.ToList(), grouped.Key, index));
				return results.ToList();
			}
		}

		public IEnumerable< VisitorGroupResultViewModel > TopMetrics
		{
			get
			{
				// Takes the first four groups in that order; they are not ranked by size.
				return MetricVisitorGroups.Take(4);
			}
		}

		public IEnumerable< GroupResult > InventoryNotificationsPerSolutionGroupedBySubtype
		{
			get
			{
				return InventoryNotifications.GroupByMany(e => e.VisitorDisplayName);
			}
		}

		public int InventoryNotificationsCount
		{
			get
			{
				return InventoryNotifications.Count();
			}
		}

		public IEnumerable< VisitorGroupResultViewModel > InventoryVisitorGroups
		{
			get
			{
				var results = InventoryNotifications.GroupBy(n => n.VisitorName)
							  .Select((grouped, index) => new VisitorGroupResultViewModel(grouped.ToList(), grouped.Key, index));
				return results.ToList();
			}
		}

		public IEnumerable< DependencyNotificationViewModel > SharePointDependencies
		{
			get
			{
				// The first call builds the filtered list, sorted by target element, under
				// sharePointDependencyLock; later calls return that same list.
				lock (sharePointDependencyLock)
				{
					if (sharePointDependencyCache == null)
					{
						sharePointDependencyCache = DependencyNotifications.Where(d => d.IsSharePoint).OrderBy(d => d.TargetElementDisplayName).ToList();
					}
					return sharePointDependencyCache;
				}
			}
		}

		public IEnumerable< GroupResult > SharePointDependenciesGroupedByCategoryAndSolution
		{
			get
			{
				// sharePointGroupLock is held while SharePointDependencies takes sharePointDependencyLock,
				// so any code taking both must take them in this order to avoid deadlock.
				lock (sharePointGroupLock)
				{
					if (sharePointGroupCache == null)
					{
						// Three grouping levels: target category, then source package, then
						// target solution.
						sharePointGroupCache =
							SharePointDependencies.
						GroupByMany(
							d => d.TargetElementCategory,
							d => d.SourceSolution,
							d => d.TargetSolution
						).
						ToList();
					}
					return sharePointGroupCache;
				}
			}
		}

		public List< DependencyContainerLink > AllContainersLinks
		{
			get
			{
				var r = new List<DependencyContainerLink>();
				r.AddRange(AllElements.Select(e => new DependencyContainerLink() { Source = e.ContainerId, Target = e.Id }).ToList());
				// Elements whose category ends with "Package" get a second link, to their parent, so
				// each of them appears twice in the result.
				r.AddRange(AllElements.Where(e => e.Category != null && e.Category.EndsWith("Package")).Select(e => new DependencyContainerLink() { Source = e.ParentId, Target = e.Id }).ToList());
				return r;
			}
		}

		public IEnumerable< GroupResult > ExternalDependenciesGroupedByCategory
		{
			get
			{
				lock (externalCategoryLock)
				{
					// Each external grouping has its own cache field and lock; both keep only
					// dependencies where IsSharePoint is false, sorted by target identifier.
					if (externalCategoryGroupCache == null)
					{
						externalCategoryGroupCache =
							DependencyNotifications.Where(d => !d.IsSharePoint).
							OrderBy(d => d.TargetElementId).GroupByMany(
								d => d.TargetElementCategory,
								d => d.VisitorDependencyType
							).
							ToList();
					}
					return externalCategoryGroupCache;
				}
			}
		}

		public IEnumerable< GroupResult > ExternalDependenciesGroupedByCategoryAndSolution
		{
			get
			{
				lock (externalSolutionLock)
				{
					if (externalSolutionGroupCache == null)
					{
						externalSolutionGroupCache =
							DependencyNotifications.Where(d => !d.IsSharePoint).
							OrderBy(d => d.TargetElementId).GroupByMany(
								d => d.TargetElementCategory,
								d => d.TargetSolution,
								d => d.VisitorDependencyType
							).
							ToList();
					}
					return externalSolutionGroupCache;
				}
			}
		}

		public IEnumerable< DependencyNode > AllElements
		{
			get
			{
				if (allElementsCache == null)
				{
					// The cache holds an unevaluated query, so each enumeration walks the trees
					// again and creates new DependencyNode objects.
					allElementsCache = EnumerateModelNodes(analysisResult.ModellTree).Select( d => new DependencyNode(d) );
				}

				return allElementsCache;
			}
		}

		public List< DependencyContainer > AllContainers
		{
			get
			{
				// One container per distinct ContainerId value, labelled with the category of its
				// elements.
				return AllElements.GroupBy(element => element.ContainerId).Select(group => new DependencyContainer() { Id = group.Key, Label = group.First().Category }).ToList();
			}
		}

		/// <summary>
		/// Yields only the nodes of the given node's own trees, without recursing, and skips trees
		/// that have no nodes.
		/// </summary>
		private IEnumerable< SerializedNode > EnumerateModelNodes(SerializedNode serializedNode) {
			foreach (var serialized in serializedNode.SerializedTrees.Where(r => r.SerializedNodes != null && r.SerializedNodes.Any()))
			{
				foreach (var serializedNode1 in serialized.SerializedNodes)
				{
					yield return serializedNode1;
				}
			}
		}
	}
}
