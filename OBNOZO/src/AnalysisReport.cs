/*
 * Gathers the results of one analysis run into a serializable OBNOZOAnalysisResult and writes them,
 * with the zipped input and the generated report files, into a zipped project file. The
 * constructor stores the request, execution summaries, notification collection, analysed
 * application and applied visitors. GetResultPackage runs the Fill methods in parallel on first
 * use and caches the result; after that it only refreshes the report list. Each Fill method turns
 * one kind of notification or metadata into Serialized* objects through the Serialize* helpers.
 * Save can first copy the extracted application next to the output file, then calls
 * SaveToPersistentStorage, which builds the package and zips it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using OBNOZO.Engine;
using OBNOZO.Engine.PortableSerializer;
using OBNOZO.Engine.ProjectSaver;
using OBNOZO.Engine.Reporting;
using OBNOZO.Engine.Tillstand;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Dependencies;
using OBNOZO.Sdk.Engine;
using OBNOZO.Sdk.Inventory;
using OBNOZO.Sdk.Metrics;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Reports;
using OBNOZO.Sdk.Rules;
using OBNOZO.Sdk.Utilities;
using DependencyNotification = OBNOZO.Sdk.Dependencies.DependencyNotification;

/// <summary>
/// Concrete class for an IAnalysisReport
/// </summary>
internal sealed class AnalysisReport : IEnumerable<Notification>, IEnumerable, IDisposable, IAnalysisReport
{
    /// <summary>
    /// One static logger for all instances; every step of result building and saving writes its
    /// progress and failures here.
    /// </summary>
    private static readonly log4net.ILog log = log4net.LogManager.GetLogger("AnalysisReport.log");

    /// <summary>
    /// Holds the summaries of every visitor run: successes, failures and ignored files; the
    /// Exceptions and IgnoredFiles properties pick the failures and the ignored files.
    /// </summary>
    IEnumerable<ExecutionSummary> executionSummaries;
    /// <summary>
    /// Source for every notification count, category and visitor in the result; suppressed
    /// notifications are reached separately through its SuppressedNotifications property. Set to
    /// null by Dispose.
    /// </summary>
    NotificationCollection notificationCollection;
    IEnumerable<IVisitor> appliedvisitors;
    int analyzedElements;
    readonly IAnalysisRequest request;
    /// <summary>
    /// Created lazily by GeneratedReports; callers add report entries that UpdateReportList and
    /// SaveToPersistentStorage later read.
    /// </summary>
    private List<GeneratedReport> generatedReports;
    private ISharePointApplication sharePointApplication;
    private Func<object, bool> filter;

    /// <summary>
    /// List of generated reports.
    /// </summary>
    public List<GeneratedReport> GeneratedReports
    {
        // Creates the list on first access, so callers can add reports without a null check, even
        // after Dispose has cleared it.
        get { return generatedReports ?? (generatedReports = new List<GeneratedReport>()); }
    }

    /// <summary>
    /// Duration of the execution.
    /// </summary>
    public TimeSpan ExecutionDuration { get { return request.ExecutionDuration; } }

    #region Exceptions
    /// <summary>
    /// List of failing visitors.
    /// </summary>
    public IEnumerable<ExecutionSummary> Exceptions
    {
        // Evaluated again on every enumeration; the summaries that carry an exception are the
        // failures (a visitor that ran through has a summary without one).
        get { return from executionSummary in executionSummaries where !executionSummary.IsIgnoreTaskSummary && executionSummary.Exception != null select executionSummary; }
    }
    #endregion

    #region AppliedVisitors

    /// <summary>
    /// List of visitors applied during the analysis.
    /// </summary>
    public IEnumerable<IVisitor> AppliedVisitors
    {
        get { return appliedvisitors; }
    }

    #endregion

    #region AnalyzedElements
    /// <summary>
    /// Number of analyzed elements.
    /// </summary>
    public int AnalyzedElements
    {
        get { return analyzedElements; }
    }

    /// <summary>
    /// List of ignored files.
    /// </summary>
    public IEnumerable<ExecutionSummary> IgnoredFiles
    {
        // The counterpart of Exceptions: only summaries flagged by IsIgnoreTaskSummary, which
        // SerializeIgnoredFile turns into ignored-file entries.
        get { return from executionSummary in executionSummaries where executionSummary.IsIgnoreTaskSummary select executionSummary; }
    }

    #endregion

    #region FolderWithExtractedApplication

    /// <summary>
    /// Filepath to the folder where the extracted data was saved.
    /// </summary>
    public string FolderWithExtractedApplication
    {
        // Subfolder of the folder that holds the request's output file; its name comes from
        // EncodedStringLoader. Save creates it and copies the extracted application into it.
        get { return Path.Combine(ReportPaths.GetPathFromFile(Request.OutputFile), EncodedStringLoader.DecryptString(2070534255)); }
    }

    #endregion

    #region AnalysisRequest

    /// <summary>
    /// The analysis request which lead to this report.
    /// </summary>
    public IAnalysisRequest Request
    {
        get { return request; }
    }

    #endregion

    #region GetEnumerator

    /// <summary>
    /// Gets the enumerator for the notification collection
    /// </summary>
    /// <returns>Enumerator.</returns>
    public IEnumerator<Notification> GetEnumerator()
    {
        // Enumerating the report yields the active notifications of the collection; suppressed
        // ones are not included, which is why FillVisitors adds them separately.
        return notificationCollection.GetEnumerator();
    }

    #endregion
    #region IEnumerable.GetEnumerator

    /// <summary>
    /// Gets the enumerator for the notification collection
    /// </summary>
    /// <returns>Enumerator.</returns>
    IEnumerator IEnumerable.GetEnumerator()
    {
        return GetEnumerator();
    }

    #endregion

    #region SharePointApplication
    /// <summary>
    /// Gets the SharePointApplication
    /// </summary>
    /// <value>The SharePointApplication.</value>
    public ISharePointApplication SharePointApplication { get { return sharePointApplication; } }
    #endregion


    /// <summary>
    /// Initializes a new instance of the <see cref="AnalysisReport"/> class.
    /// </summary>
    /// <param name="analysisRequest">Analysis request which leaded to this report.</param>
    /// <param name="exceptions">List of exceptions</param>
    /// <param name="inputnotificationCollection">The notification collection.</param>
    /// <param name="sharePointApplication">The analyzed sharepoint application.</param>
    /// <param name="appliedvisitors">list of applied visitors</param>
    /// <param name="analyzedElements">Number of analyzed elements</param>
    internal AnalysisReport(IAnalysisRequest analysisRequest, IEnumerable<ExecutionSummary> exceptions, NotificationCollection inputnotificationCollection, ISharePointApplication sharePointApplication, IEnumerable<IVisitor> appliedvisitors, int analyzedElements)
    {
        // Only the request, the summaries and the notification collection are checked;
        // appliedvisitors is later enumerated by FillProjectValues and FillLoadedVisitors, and
        // sharePointApplication is read by FillResultCategories.
        Contract.RequiresArgumentNonNull(() => analysisRequest, analysisRequest);
        // Materialises the summaries once, so that Exceptions and IgnoredFiles filter a fixed
        // array instead of re-running a caller's lazy query on every access.
        var summaries = exceptions as ExecutionSummary[] ?? exceptions.ToArray();
        Contract.RequiresArgumentNonNull(() => summaries, summaries);
        Contract.RequiresArgumentNonNull(() => inputnotificationCollection, inputnotificationCollection);

        this.executionSummaries = summaries;
        this.appliedvisitors = appliedvisitors;
        this.analyzedElements = analyzedElements;
        this.notificationCollection = inputnotificationCollection;
        this.request = analysisRequest;

        // Goes through the same setter that Dispose uses to release the application.
        SetSharePointApplication(sharePointApplication);
    }

    #region SharePointApplication

    private void SetSharePointApplication(ISharePointApplication sharePointApplication)
    {
        this.sharePointApplication = sharePointApplication;
    }
    #endregion

    #region Filter

    internal Func<object, bool> GetFilter()
    {
        return filter;
    }

    internal void SetFilter(Func<object, bool> value)
    {
        filter = value;
    }

    #endregion

    #region static private void CopyDirectory(string sourceFolder, string targetFolder)

    /// <summary>
    /// Copy directory contents
    /// </summary>
    /// <param name="sourceFolder">Source folder</param>
    /// <param name="targetFolder">Target folder</param>
    static private void CopyDirectory(string sourceFolder, string targetFolder)
    {
        // Directory.CreateDirectory does nothing for an existing folder; the check only skips that
        // call. Save calls this after already creating the target.
        if (!Directory.Exists(targetFolder))
        {
            Directory.CreateDirectory(targetFolder);
        }

        // Clears attributes such as read-only on the target folder before files are copied into
        // it.
        File.SetAttributes(targetFolder, FileAttributes.Normal);

        //copy files in root folder of the app
        foreach (var filepath in Directory.GetFiles(sourceFolder))
        {
            var filename = Path.GetFileName(filepath);
            if (filename != null)
            {
                var filetargetpath = Path.Combine(targetFolder, filename);
                // Overwrite is true, so copying into a folder that already contains a file with
                // the same name replaces it. A second Save with saveApp into the same output
                // location therefore succeeds.
                File.Copy(filepath, filetargetpath, true);
                // Copied files keep their source attributes; this resets them to Normal so the
                // copies can later be changed or deleted.
                File.SetAttributes(filetargetpath, FileAttributes.Normal);
            }
        }

        //copy subfolders of the app
        foreach (var folderpath in Directory.GetDirectories(sourceFolder))
        {
            var folderName = Path.GetFileName(folderpath);
            if (folderName != null)
            {
                var foldetargetpath = Path.Combine(targetFolder, folderName);
                // Recurses depth-first, so a tree such as app/a/b is copied as target/a/b, with
                // each level's files copied before its subfolders.
                CopyDirectory(folderpath, foldetargetpath);
            }
        }
    }

    #endregion


    /// <summary>
    /// Cached result package: null until GetResultPackage first builds it without failure, then
    /// reused by every later call and by SaveToPersistentStorage.
    /// </summary>
    private OBNOZOAnalysisResult result;

    /// <summary>
    /// Generates a serializable instance of the report.
    /// </summary>
    /// <returns>a serializable instance of the report</returns>
    public OBNOZOAnalysisResult GetResultPackage()
    {
        log.Info("Analysis result: Save");

        try
        {
            // Only the first call builds the package; later calls skip straight to
            // UpdateReportList, so notifications that change after the first call are not picked
            // up.
            if (result == null)
            {
                // Assigned before the tasks start because every Fill method writes into this
                // shared instance. If a task fails, the catch below drops the partly filled object.
                result = new OBNOZOAnalysisResult();

                // The ten Fill methods run in parallel and each sets its own group of result
                // properties; FillResultCategories also runs FillProjectValues and
                // FillHeaderValues inside its task. WaitAll blocks until all finish and throws an
                // AggregateException if any task failed.
                Task.WaitAll(new List<Task>
                {
                    Task.Factory.StartNew(FillResultCategories),
                    Task.Factory.StartNew(FillVisitors),
                    Task.Factory.StartNew(FillRuleNotifications),
                    Task.Factory.StartNew(FillMetricNotifications),
                    Task.Factory.StartNew(FillDependencyNotifications),
                    Task.Factory.StartNew(FillInventoryNotifications),
                    Task.Factory.StartNew(FillSolutionStatistics),
                    Task.Factory.StartNew(FillExceptions),
                    Task.Factory.StartNew(FillLoadedVisitors),
                    Task.Factory.StartNew(FillSuppressedNotifications)
                }.ToArray());

                log.Debug("FillIgnoredFiles");
                // Runs after the parallel fill on the calling thread; it reads only the execution
                // summaries.
                result.IgnoredFiles = FillIgnoredFiles();
                log.Debug("FillReports");
            }

            log.Debug("SaveToPersistentStorage");
            // Runs on every call, even with a cached result, so reports added to GeneratedReports
            // after the first call still reach the package.
            UpdateReportList();
            log.Debug("/SaveToPersistentStorage");

            log.Info("Analysis result: Saved");
        }

        catch (Exception ex)
        {
            // The AggregateException from WaitAll has a generic message; appending InnerException
            // (its full ToString text) puts the first real failure into the log line.
            string message = ex.Message;
            if (ex.InnerException != null)
            {
                message += ex.InnerException;
            }
            log.Error("Analysis result: Saving issues " + message);
            // A partly filled package is not kept, and the caller learns of the failure.
            result = null;
            throw;
        }

        return result;
    }

    /// <summary>
    /// Fills the project values.
    /// </summary>
    private void FillProjectValues()
    {
        // Called from FillResultCategories, so these project-level fields are written from that
        // task.
        result.SourceFiles = Request.InputFiles.Select(x => new SerializedSourceFileViewModel(x.FullSourcePath)).ToArray();

        // Convert.ToInt32 rounds a double to the nearest integer, with halves going to the even
        // number: 12.4 s gives 12, 12.5 s gives 12, 13.5 s gives 14.
        result.ExecutionDurationInSeconds = System.Convert.ToInt32(ExecutionDuration.TotalSeconds);

        result.SettingsName = GetSettingsName(Request.SettingsFile);
        // Stores the full settings path, or an empty string when none was given; SettingsName
        // above holds only the file name without extension.
        result.SettingsFilename = !string.IsNullOrEmpty(Request.SettingsFile) ? Request.SettingsFile : string.Empty;

        result.VersionNumber = OBNOZOInfoProvider.Version;

        result.DateCreated = DateTime.Now;
        // A free analysis shows the reason text in place of a licence name; otherwise the display
        // name is looked up from the request's licences.
        result.License = Request.IsFreeAnalysis ? Request.IsFreeAnalysisReason : TillstandService.GetLicenseDisplayNameByKey(Request.Licenses);
        result.LicensedForEmail = TillstandService.GetUserEmailFromLicenses(Request.Licenses);
        result.LicenseIsTrial = TillstandService.IsCurrentLicenseTrial(Request.Licenses);
        result.LicenseIsFreeVersion = Request.IsFreeAnalysis;
        result.LicenseIsFreeVersionReason = Request.IsFreeAnalysisReason;
        result.LicenseChallengeCode = FingerPrint.Value();
        result.LicenseActivationString = Request.ActivationString;
        result.LicenseHasActivationIssue = Request.HasActivationIssue;

        var footPrintString = TillstandService.GetFootprint(Request.Licenses);
        // An empty or null footprint is replaced by the text N/A, so Identifier is never empty.
        if (string.IsNullOrEmpty(footPrintString))
        {
            footPrintString = "N/A";
        }
        result.Identifier = footPrintString;
        result.GeneratedWith = OBNOZOInfoProvider.AssemblyString;

        // Counts distinct package names among the active notifications and leaves out the null
        // group: names A, A, B and null give three groups, of which two count.
        result.NumberOfPackages = notificationCollection.GroupBy(x => x.ElementSummary.PackageName).Count(g => g.Key != null);

        result.AnalyzedElements = AnalyzedElements;
        // Counts only visitors that implement IRule; the other visitor kinds are listed per kind
        // by FillLoadedVisitors.
        result.AppliedRuleVisitors = AppliedVisitors.Count(x => x is IRule);
    }

    /// <summary>
    /// Fills the header values.
    /// </summary>
    private void FillHeaderValues()
    {
        // Copies the collection's precomputed totals and limit flags unchanged; nothing is
        // recounted from the notifications here.
        result.NumberOfCriticalErrors = notificationCollection.NumberOfCriticalErrors;
        result.NumberOfErrors = notificationCollection.NumberOfErrors;
        result.NumberOfCriticalWarnings = notificationCollection.NumberOfCriticalWarnings;
        result.NumberOfWarnings = notificationCollection.NumberOfWarnings;
        result.NumberOfInformations = notificationCollection.NumberOfInformations;
        result.NumberOfInventories = notificationCollection.NumberOfInventories;
        result.NumberOfMetrics = notificationCollection.NumberOfMetrics;
        result.NumberOfDependencies = notificationCollection.NumberOfDependencies;

        // These flags tell readers of the result that the collection stopped storing notifications
        // of that kind, so the serialized lists may be incomplete.
        result.IsRuleNotificationsLimited = notificationCollection.IsRuleNotificationsLimited;
        result.IsMetricNotificationsLimited = notificationCollection.IsMetricNotificationsLimited;
        result.IsDependencyNotificationsLimited = notificationCollection.IsDependencyNotificationsLimited;
        result.IsInventoryNotificationsLimited = notificationCollection.IsInventoryNotificationsLimited;
    }

    /// <summary>
    /// Fills the exceptions.
    /// </summary>
    private void FillExceptions()
    {
        log.Debug("Fill exceptions");

        // Exceptions is a lazy query, so the summaries are filtered twice here, once for the count
        // and once for the list; both see the same fixed array.
        result.NumberOfExceptions = Exceptions.Count();
        result.Exceptions = Exceptions.Select(SerializeException).ToArray();

        log.Debug("Fill exceptions: done");
    }

    /// <summary>
    /// Returns the list of all ignored files during the analysis.
    /// </summary>
    /// <returns></returns>
    private SerializedIgnoredFile[] FillIgnoredFiles()
    {
        var ignoredFiles = new List<SerializedIgnoredFile>();
        // Ignored files are taken from the execution summaries, not from the notification
        // collection.
        ignoredFiles.AddRange(IgnoredFiles.Select(SerializeIgnoredFile));
        return ignoredFiles.ToArray();
    }

    /// <summary>
    /// Fills the rule notifications.
    /// </summary>
    private void FillRuleNotifications()
    {
        log.Debug("Fill rule notifications");

        // Each notification is first wrapped in its view model, which supplies the display fields
        // that SerializeNotification copies.
        result.RuleNotifications = notificationCollection.OfType<RuleNotification>()
            .Select(
                notification =>
                    SerializeRuleNotification(new RuleNotificationViewModel(notification)))
            .ToArray();

        log.Debug("Fill rule notifications: done");
    }

    /// <summary>
    /// Fills the metric notifications.
    /// </summary>
    private void FillMetricNotifications()
    {
        log.Debug("Fill metric notifications");
        result.MetricNotifications = notificationCollection.OfType<MetricNotification>()
            .Select(
                notification =>
                    SerializeMetricNotification(new MetricNotificationViewModel(notification)))
            .Where(x => x != null)
            .ToArray();
        log.Debug("Fill metric notifications: done");
    }

    /// <summary>
    /// Fills the dependency notification
    /// </summary>
    private void FillDependencyNotifications()
    {
        log.Debug("Fill dependency notifications");
        // SerializeDependencyNotification returns null when a field fails to convert, for example
        // when one of the trimmed strings is null; the Where step drops those so the array holds
        // no null entries.
        result.DependencyNotifications = notificationCollection
            .OfType<DependencyNotification>()
            .Select(
                notification =>
                    SerializeDependencyNotification(new DependencyNotificationViewModel(notification)))
            .Where(x => x != null)
            .ToArray();
        log.Debug("Fill dependency notifications: done");
    }

    /// <summary>
    /// Fills the inventory notification
    /// </summary>
    private void FillInventoryNotifications()
    {
        log.Debug("Fill inventory notifications");
        result.InventoryNotifications = notificationCollection.OfType<InventoryNotification>()
            .Select(
                notification =>
                    SerializeInventoryNotification(new InventoryNotificationViewModel(notification)))
            .Where(x => x != null)
            .ToArray();
        log.Debug("Fill inventory notifications: done");
    }

    /// <summary>
    /// Fills the suppressed notifications.
    /// </summary>
    private void FillSuppressedNotifications()
    {
        log.Debug("Fill suppressed notifications");

        // Uses the same serializers as the active lists, so suppressed notifications carry the
        // same fields; the suppression text itself comes through SuppressedMessage in
        // SerializeNotification.
        result.SuppressedRuleNotifications = notificationCollection.SuppressedNotifications.OfType<RuleNotification>()
            .Select(
                notification =>
                    SerializeRuleNotification(new RuleNotificationViewModel(notification)))
            .ToArray();
        result.SuppressedMetricNotifications = notificationCollection.SuppressedNotifications.OfType<MetricNotification>()
            .Select(
                notification =>
                    SerializeMetricNotification(new MetricNotificationViewModel(notification)))
            .Where(x => x != null)
            .ToArray();
        result.SuppressedDependencyNotifications = notificationCollection.SuppressedNotifications.OfType<DependencyNotification>()
            .Select(
                notification =>
                    SerializeDependencyNotification(new DependencyNotificationViewModel(notification)))
            .Where(x => x != null)
            .ToArray();
        result.SuppressedInventoryNotifications = notificationCollection.SuppressedNotifications.OfType<InventoryNotification>()
            .Select(
                notification =>
                    SerializeInventoryNotification(new InventoryNotificationViewModel(notification)))
            .Where(x => x != null)
            .ToArray();

        log.Debug("Fill suppressed notifications: done");
    }

    /// <summary>
    /// Builds the notification allocation per visitors and save it.
    /// </summary>
    private void FillSolutionStatistics()
    {
        log.Debug("Fill solution statistics");
        // NumberPerVisitorInSolution maps each package name to a map from visitor name to file
        // count; SerializeSolutionStatistics turns it into arrays.
        result.SolutionStatistics = SerializeSolutionStatistics(notificationCollection.NumberPerVisitorInSolution);
        log.Debug("Fill solution statistics: done");
    }

    /// <summary>
    /// Fills the report categories.
    /// </summary>
    private void FillResultCategories()
    {
        log.Debug("Fill result categories");
        // Project and header values are filled inside this task, so they are set by the same
        // thread as the categories.
        FillProjectValues();
        FillHeaderValues();

        // Groups active rule notifications by the name of their visitor group; each group becomes
        // one category whose counts are then looked up by that name.
        result.RuleCategories = notificationCollection.OfType<RuleNotification>()
            .GroupBy(x => x.VisitorMetadata.VisitorGroup.GetVisitorGroupMetadata().Name)
            .Select(SerializeRuleCategory).ToArray();

        result.DependencyCategories = notificationCollection.OfType<DependencyNotification>()
            .GroupBy(x => x.VisitorMetadata.VisitorGroup.GetVisitorGroupMetadata().Name)
            .Select(SerializeDependencyCategory).ToArray();

        result.InventoryCategories = notificationCollection.OfType<InventoryNotification>()
            .GroupBy(x => x.VisitorMetadata.VisitorGroup.GetVisitorGroupMetadata().Name)
            .Select(SerializeInventoryCategory).ToArray();

        result.MetricCategories = notificationCollection.OfType<MetricNotification>()
            .GroupBy(x => x.VisitorMetadata.VisitorGroup.GetVisitorGroupMetadata().Name)
            .Select(SerializeMetricCategory).ToArray();

        // Builds a view tree of the analysed application; its log messages go to the debug log.
        // SerializeSharePointApplication then copies the tree recursively.
        var objectTree = new ObjectTree(SharePointApplication);
        objectTree.OnLogMessage += (msg) => { log.Debug(msg); };
        var tree = objectTree.GetTree();
        result.ModellTree = SerializeSharePointApplication(tree);
        log.Debug("Fill result categories: done");
    }

    /// <summary>
    /// Fills the statistical data for visited files.
    /// </summary>
    private SerializedStatisticData[] SerializeSolutionStatistics(Dictionary<string, Dictionary<string, int>> solutionStatistics)
    {
        var serializedStaticDatas = new List<SerializedStatisticData>();

        // Example: for the map { P1: { V1: 3, V2: 5 } } this yields one entry with PackageName P1
        // and the two items (V1, 3) and (V2, 5).
        foreach (var packageName in solutionStatistics.Keys)
        {
            var data = new SerializedStatisticData { PackageName = packageName };
            serializedStaticDatas.Add(data);

            // Entries are listed in the dictionary's key order; each value is read back from the
            // map by package and visitor name.
            data.Entries = solutionStatistics[packageName].Keys.Select(
                visitorName => new SerializedStatisticDataEntry
                {
                    FriendlyName = visitorName,
                    NumberOfFiles = solutionStatistics[packageName][visitorName]
                }).ToArray();
        }

        return serializedStaticDatas.ToArray();
    }

    private SerializedMetricCategory SerializeMetricCategory(IGrouping<string, MetricNotification> notificationGroupedByCategoryName)
    {
        var serializedCategory = new SerializedMetricCategory();
        SerializeCategory(serializedCategory, notificationGroupedByCategoryName);

        // The count comes from the whole collection by category name, not from the size of the
        // group passed in.
        serializedCategory.NumberOfMetrics = notificationCollection.NumberOfMetricsInCategory(serializedCategory.CategoryName);
        return serializedCategory;
    }

    private SerializedInventoryCategory SerializeInventoryCategory(IGrouping<string, InventoryNotification> notificationGroupedByCategoryName)
    {
        var serializedCategory = new SerializedInventoryCategory();
        SerializeCategory(serializedCategory, notificationGroupedByCategoryName);


        // As with metrics, the count is looked up by the category name just set by
        // SerializeCategory.
        serializedCategory.NumberOfInventories = notificationCollection.NumberOfInventoriesInCategory(serializedCategory.CategoryName);
        return serializedCategory;
    }

    private SerializedDependencyCategory SerializeDependencyCategory(IGrouping<string, DependencyNotification> notificationGroupedByCategoryName)
    {
        var serializedCategory = new SerializedDependencyCategory();
        SerializeCategory(serializedCategory, notificationGroupedByCategoryName);

        // Looks up the dependency count for this category name in the collection.
        serializedCategory.NumberOfDependencies = notificationCollection.NumberOfDependenciesInCategory(serializedCategory.CategoryName);
        return serializedCategory;
    }

    private SerializedRuleCategory SerializeRuleCategory(IGrouping<string, RuleNotification> notificationGroupedByCategoryName)
    {
        var serializedCategory = new SerializedRuleCategory();
        SerializeCategory(serializedCategory, notificationGroupedByCategoryName);

        // Each severity count is looked up separately in the collection by category name; together
        // they describe the category's rule findings.
        serializedCategory.NumberOfCriticalErrors = notificationCollection.NumberOfCriticalErrorsInCategory(serializedCategory.CategoryName);
        serializedCategory.NumberOfErrors = notificationCollection.NumberOfErrorsInCategory(serializedCategory.CategoryName);
        serializedCategory.NumberOfCriticalWarnings = notificationCollection.NumberOfCriticalWarningsInCategory(serializedCategory.CategoryName);
        serializedCategory.NumberOfWarnings = notificationCollection.NumberOfWarningsInCategory(serializedCategory.CategoryName);
        serializedCategory.NumberOfInformations = notificationCollection.NumberOfInformationsInCategory(serializedCategory.CategoryName);

        return serializedCategory;
    }

    private void SerializeCategory(SerializedCategory serializedCategory, IGrouping<string, Notification> notificationGroupedByCategoryName)
    {
        // GroupBy never yields an empty group, so First always finds an element; the name repeats
        // the grouping key and the description comes from the same visitor group metadata.
        serializedCategory.CategoryName = notificationGroupedByCategoryName.First().VisitorMetadata.VisitorGroup.GetVisitorGroupMetadata().Name;
        serializedCategory.CategoryDescription = notificationGroupedByCategoryName.First().VisitorMetadata.VisitorGroup.GetVisitorGroupMetadata().Description;
    }

    private SerializedInventoryVisitor SerializeInventoryVisitor(IGrouping<string, InventoryNotification> arg)
    {
        var serializedRuleVisitor = new SerializedInventoryVisitor();
        // Metadata is taken from the first notification of the group; every notification in a
        // group shares the same CheckId, which is the grouping key used by FillVisitors.
        SerializeVisitor(serializedRuleVisitor, arg.First());
        // The count is looked up by the visitor's full name in the collection, not taken from the
        // group size, so suppressed notifications in the group do not add to it.
        serializedRuleVisitor.NumberOfNotifications = notificationCollection.NumberOfNotificationsInVisitor(serializedRuleVisitor.FullName);
        return serializedRuleVisitor;
    }

    private SerializedDependencyVisitor SerializeDependencyVisitor(IGrouping<string, DependencyNotification> arg)
    {
        var serializedRuleVisitor = new SerializedDependencyVisitor();
        SerializeVisitor(serializedRuleVisitor, arg.First());
        serializedRuleVisitor.NumberOfNotifications = notificationCollection.NumberOfNotificationsInVisitor(serializedRuleVisitor.FullName);
        return serializedRuleVisitor;
    }

    private SerializedMetricVisitor SerializeMetricVisitor(IGrouping<string, MetricNotification> arg)
    {
        var serializedRuleVisitor = new SerializedMetricVisitor();
        SerializeVisitor(serializedRuleVisitor, arg.First());
        serializedRuleVisitor.NumberOfNotifications = notificationCollection.NumberOfNotificationsInVisitor(serializedRuleVisitor.FullName);
        return serializedRuleVisitor;
    }

    private SerializedRuleVisitor SerializeRuleVisitor(IGrouping<string, RuleNotification> arg)
    {
        var serializedRuleVisitor = new SerializedRuleVisitor();
        SerializeVisitor(serializedRuleVisitor, arg.First());
        // Rule notifications must carry RuleMetadata; any other metadata type makes this cast
        // throw InvalidCastException, which fails the FillVisitors task.
        serializedRuleVisitor.Resolution = ((RuleMetadata)arg.First().VisitorMetadata).Resolution;
        serializedRuleVisitor.NumberOfNotifications = notificationCollection.NumberOfNotificationsInVisitor(serializedRuleVisitor.FullName);
        return serializedRuleVisitor;
    }

    private void SerializeVisitor(SerializedVisitor serializedRuleVisitor, Notification arg)
    {
        // Copies the descriptive metadata and the owning analyzer's details onto the serialized
        // visitor, shared by all four visitor kinds.
        serializedRuleVisitor.CheckId = arg.VisitorMetadata.CheckId;
        serializedRuleVisitor.Name = arg.VisitorMetadata.Name;
        serializedRuleVisitor.FullName = arg.VisitorMetadata.FullName;
        serializedRuleVisitor.Description = arg.VisitorMetadata.Description;
        serializedRuleVisitor.DisplayName = arg.VisitorMetadata.DisplayName;
        serializedRuleVisitor.Help = arg.VisitorMetadata.Help;
        serializedRuleVisitor.SchemaUrl = arg.VisitorMetadata.SchemaUrl;
        // A visitor without external links gets an empty array rather than null.
        serializedRuleVisitor.ExternalLinks = arg.VisitorMetadata.ExternalLinks != null
            ? arg.VisitorMetadata.ExternalLinks.Select(x => new SerializedExternalLink { LinkText = x.Title, Url = x.Url }).ToArray()
            : new SerializedExternalLink[0];
        serializedRuleVisitor.Remarks = arg.VisitorMetadata.Remarks;
        serializedRuleVisitor.Category = arg.VisitorMetadata.VisitorGroup.GetVisitorGroupMetadata().Category;
        serializedRuleVisitor.CategoryDescription = arg.VisitorMetadata.VisitorGroup.GetVisitorGroupMetadata().Description;
        serializedRuleVisitor.DefaultSeverity = arg.VisitorMetadata.DefaultSeverity.ToString();
        // DefaultSeverity stores the enum name, while SeverityDescription stores its Description
        // attribute text, or the name again when there is none.
        serializedRuleVisitor.SeverityDescription = GetDescription(arg.VisitorMetadata.DefaultSeverity);
        serializedRuleVisitor.AnalyzerName = arg.Analyzer.AnalyzerName;
        serializedRuleVisitor.AnalyzerFullName = arg.Analyzer.AnalyzerFullName;
        serializedRuleVisitor.AnalyzerDescription = arg.Analyzer.AnalyzerDescription;
        serializedRuleVisitor.AnalyzerAuthor = arg.Analyzer.AnalyzerAuthor;
        serializedRuleVisitor.AnalyzerUrl = arg.Analyzer.AnalyzerUrl;

        serializedRuleVisitor.VisitorTargetType = arg.VisitorMetadata.VisitorTargetType;
    }

    private string GetRunType(ExecutionSummary executionSummary)
    {
        // The checks run in a fixed order, so a visitor implementing several kinds is reported
        // under the first match: a visitor that is both IRule and IMetric is reported as Rules.
        if (executionSummary.Visitor is IRule)
        {
            return AnalysisType.Rules.ToString();
        }
        if (executionSummary.Visitor is IDependency)
        {
            return AnalysisType.Dependencies.ToString();
        }
        if (executionSummary.Visitor is IInventory)
        {
            return AnalysisType.Inventories.ToString();
        }
        if (executionSummary.Visitor is IMetric)
        {
            return AnalysisType.Metrics.ToString();
        }
        // Visitors of none of the four kinds are reported as None.
        return AnalysisType.None.ToString();
    }

    /// <summary>
    /// Persists the analysis report to the project file and optionally copies the extracted application
    /// into the folder of the output file.
    /// </summary>
    /// <param name="projectFile">output path</param>
    /// <param name="saveApp">persist application?</param>
    public void Save(string projectFile, bool saveApp)
    {
        // The extracted application is copied before the project file is written, so a copy
        // failure stops the save before SaveToPersistentStorage runs.
        if (saveApp)
        {
            // The request's temp directory holds the extracted application; it is copied as a
            // whole, including subfolders.
            var appFolder = Request.TempDirectory;
            Directory.CreateDirectory(FolderWithExtractedApplication);
            CopyDirectory(appFolder, FolderWithExtractedApplication);
        }
        SaveToPersistentStorage(projectFile);
    }

    private void SaveToPersistentStorage(string projectFile)
    {
        try
        {
            // Builds the package, or reuses the cached one, and refreshes its report list before
            // anything is written.
            var outputResult = GetResultPackage();

            string tempDir = Request.TempDirectory;

            log.Info("Save project: Save to temp directory");
            // The Output folder is a sibling of the temp directory, not inside it, so zipping the
            // temp directory next does not include the output being assembled. A temp directory
            // with no parent passes null to Path.Combine, which throws.
            string outputDirInTempDir = Path.Combine(new DirectoryInfo(tempDir).Parent?.FullName, "Output");

            DirectoryHelper.DeleteDirectory(outputDirInTempDir, true);
            Directory.CreateDirectory(outputDirInTempDir);

            string inputResultPath = Path.Combine(outputDirInTempDir, "Input.zip");

            // The complete input, meaning the temp directory's contents, is stored as Input.zip
            // inside the project folder.
            OBNOZO.Engine.Zip.CreateZip(tempDir, inputResultPath);


            log.Info("Save project: Save data");
            // Writes the result package's data files into the output folder; their layout is
            // decided by ProjectSerializer.
            ProjectSerializer.CollectResultEntries(outputResult, outputDirInTempDir);

            // Reports go into a subfolder whose name comes from EncodedStringLoader;
            // LongFilenameHelper is used for this folder and the copies below.
            string reportDir = Path.Combine(outputDirInTempDir, EncodedStringLoader.DecryptString(2070536503));

            LongFilenameHelper.CreateDirectoryRecursively(reportDir);

            foreach (var file in GeneratedReports)
            {
                // Each report is stored under its bare file name, the same name UpdateReportList
                // records as Filename, so the entries in the package match the copied files.
                var filelocation = Path.Combine(reportDir, Path.GetFileName(file.OutputFilename));
                LongFilenameHelper.CopyFile(file.OutputFilename, filelocation);
            }

            log.Info("Save project: Zip project");
            // Zips the assembled Output folder into the requested project file.
            OBNOZO.Engine.Zip.CreateZip(outputDirInTempDir, projectFile);

            log.Info("Save project: Successfull saved");

            //Cleanup
            Directory.Delete(outputDirInTempDir, true);
        }
        catch (Exception innerEx)
        {
            // The original exception's text, including its stack trace, is placed in the new
            // message together with the target path; it is not attached as InnerException.
            throw new Exception("Project file could not be saved at " + projectFile + ". " + innerEx);

        }
    }

    private string GetSettingsName(string settingsFile)
    {
        // Null or empty settings paths give an empty name; otherwise only the file name without
        // folder or extension is kept.
        if (string.IsNullOrEmpty(settingsFile))
        {
            return string.Empty;
        }

        return Path.GetFileNameWithoutExtension(settingsFile);
    }

    private string GetDescription(Enum value)
    {
        // Reads the DescriptionAttribute from the enum field named by the value, so the value must
        // be a named member of its enum; GetField finds no field for other values.
        var descriptionAttributes = (DescriptionAttribute[])value.GetType().GetField(value.ToString()).GetCustomAttributes(typeof(DescriptionAttribute), false);
        return descriptionAttributes.Length > 0 ? descriptionAttributes[0].Description : value.ToString();
    }
    public string LicenseDescription
    {
        get
        {
            // Looked up from the request's licences on every access, not cached.
            return TillstandService.GetLicenseLongDisplayNameByKey(this.Request.Licenses);
        }
    }
    public string GeneratedProjectFile { get; set; }

    /// <summary>
    /// Dispose
    /// </summary>
    public void Dispose()
    {
        // Releases the references held by the report; after this, enumerating the report or
        // building a first result package needs the notification collection and no longer works,
        // while GeneratedReports returns a new empty list.
        SetSharePointApplication(null);
        notificationCollection = null;
        generatedReports = null;
    }

    private SerializedSharePointApplication SerializeSharePointApplication(SharePointApplicationView sharePointApplication)
    {
        // Copies the root view; SerializeProperties and SerializeTrees walk the rest of the tree.
        return new SerializedSharePointApplication
        {
            Name = sharePointApplication.Name,
            Type = sharePointApplication.Type,
            HiveRelativeLocation = sharePointApplication.HiveRelativeLocation,
            WspRelativeLocation = sharePointApplication.WspRelativeLocation,
            FileName = sharePointApplication.WspRelativeSourceCodeFilename,
            SerializedProperties = SerializeProperties(sharePointApplication.Properties),
            SerializedTrees = SerializeTrees(sharePointApplication.Trees)
        };

    }

    private SerializedProperty[] SerializeProperties(List<ModelTreeProperty> properties)
    {
        var serializedProperties = new List<SerializedProperty>();
        // A null property list produces an empty array, so the serialized tree never holds null
        // property arrays.
        if (properties != null)
        {
            foreach (var property in properties)
            {
                var serializedProperty = new SerializedProperty();
                serializedProperty.Name = property.Name;
                serializedProperty.Type = property.Type;
                serializedProperty.Value = property.Value;
                serializedProperty.IsDependencyProperty = property.IsDependencyProperty;
                serializedProperties.Add(serializedProperty);
            }
        }
        return serializedProperties.ToArray();
    }

    private SerializedTree[] SerializeTrees(List<Tree> trees)
    {
        var serializedTrees = new List<SerializedTree>();
        // Unlike SerializeProperties, there is no null check here: the list of trees and each
        // node's Trees must be non-null.
        foreach (var tree in trees)
        {
            var serializedTree = new SerializedTree();
            serializedTree.Name = tree.Name;
            var serializedNodes = new List<SerializedNode>();
            foreach (var node in tree.Nodes)
            {
                var serializedNode = new SerializedNode();
                serializedNode.Name = node.Name;
                serializedNode.Type = node.Type;
                serializedNode.HiveRelativeLocation = node.HiveRelativeLocation;
                serializedNode.WspRelativeLocation = node.WspRelativeLocation;
                serializedNode.DependencyUniqueIdentifier = node.DependencyUniqueIdentifier;
                serializedNode.DependencyOmitElement = node.DependencyOmitElement;
                serializedNode.DependencyCanHaveChilds = node.DependencyCanHaveChilds;
                serializedNode.DependencyCategory = node.DependencyCategory;
                serializedNode.DependencyReadableElementName = node.DependencyReadableElementName;
                serializedNode.DependencyParentID = node.DependencyParentID;
                serializedNode.FileName = node.WspRelativeSourceCodeFilename;
                serializedNode.SerializedProperties = SerializeProperties(node.Properties);
                // Recurses into the node's child trees, so the serialized shape mirrors the view
                // tree at every depth.
                serializedNode.SerializedTrees = SerializeTrees(node.Trees);
                serializedNodes.Add(serializedNode);
            }
            serializedTree.SerializedNodes = serializedNodes.ToArray();
            serializedTrees.Add(serializedTree);
        }
        return serializedTrees.ToArray();
    }

    private SerializedNotificationSeverity Convert(string severity)
    {
        // Maps the severity name to the serialized enum; any other text, including null, becomes
        // None.
        switch (severity)
        {
            case "Information":
            case "Informational":
                return SerializedNotificationSeverity.Informational;
            case "Warning":
                return SerializedNotificationSeverity.Warning;
            case "CriticalWarning":
                return SerializedNotificationSeverity.CriticalWarning;
            case "Error":
                return SerializedNotificationSeverity.Error;
            case "CriticalError":
                return SerializedNotificationSeverity.CriticalError;
            default:
                return SerializedNotificationSeverity.None;
        }
    }

    private SerializedRuleNotification SerializeRuleNotification(RuleNotificationViewModel ruleNotification)
    {
        var serializedNotification = new SerializedRuleNotification();

        // Rule notifications have no extra fields; only the common ones from SerializeNotification
        // are copied.
        SerializeNotification(serializedNotification, ruleNotification);

        return serializedNotification;
    }

    private SerializedMetricNotification SerializeMetricNotification(MetricNotificationViewModel metricNotification)
    {
        var serializedNotification = new SerializedMetricNotification();
        // Common fields are copied first, so a failure in the metric-specific fields can still log
        // the full name and message.
        SerializeNotification(serializedNotification, metricNotification);
        try
        {
            serializedNotification.Number = metricNotification.Number;
            serializedNotification.IsAggregated = metricNotification.IsAggregated;
            serializedNotification.Aggregation = metricNotification.Aggregation.ToString();
            serializedNotification.Unit = metricNotification.Unit.ToString();
        }
        catch (Exception ex)
        {
            var elementName = metricNotification.ElementName ?? "n/a";
            // The placeholder order differs from the argument order: {1}{2} are the message and
            // element name, {0} the full name, {3} the exception text.
            log.ErrorFormat("Deserializing issue {1}{2} (Element: '{0}'): {3}",
                new object[] { serializedNotification.FullName, serializedNotification.Message, elementName, ex.ToString() });
            // A failed metric conversion yields null for this notification.
            return null;
        }
        return serializedNotification;
    }

    private SerializedInventoryNotification SerializeInventoryNotification(
        InventoryNotificationViewModel inventoryNotification)
    {
        var serializedNotification = new SerializedInventoryNotification();

        SerializeNotification(serializedNotification, inventoryNotification);
        try
        {
            serializedNotification.InventoryFields = inventoryNotification.InventoryFields;
            // Each inventory value is sanitized before it is stored, using the same
            // XmlTextSanitizer as the notification text fields.
            serializedNotification.InventoryValues = inventoryNotification.InventoryValues.Select(SafeInventoryValue).ToArray();
            serializedNotification.ShortName = inventoryNotification.ShortName;
        }
        catch (Exception innerEx)
        {
            var elementName = inventoryNotification.ElementName ?? "n/a";
            log.ErrorFormat("Deserializing issue {1}{2} (Element: '{0}'): {3}",
                new object[] { serializedNotification.FullName, serializedNotification.Message, elementName, innerEx.ToString() });
            // A failed inventory conversion yields null for this notification.
            return null;
        }
        return serializedNotification;
    }

    private string SafeInventoryValue(string value)
    {
        return XmlTextSanitizer.Sanitize(value);
    }

    private SerializedDependencyNotification SerializeDependencyNotification(
        DependencyNotificationViewModel dependencyNotification)
    {
        var serializedNotification = new SerializedDependencyNotification();

        SerializeNotification(serializedNotification, dependencyNotification);
        try
        {
            serializedNotification.Relationsship = dependencyNotification.Relationsship;
            // Every Trim call requires a non-null string; a null field throws, which the catch
            // turns into a logged null result.
            serializedNotification.SourceElementCategory = dependencyNotification.SourceElementCategory.Trim();
            serializedNotification.SourceElementDisplayName = dependencyNotification.SourceElementDisplayName.Trim();
            serializedNotification.SourceElementId = dependencyNotification.SourceElementId.Trim();
            serializedNotification.SourceElementType = dependencyNotification.SourceElementType.Trim();
            serializedNotification.SourceSolution = dependencyNotification.SourceSolution.Trim();
            serializedNotification.Target = dependencyNotification.Target;
            serializedNotification.TargetElementCategory = dependencyNotification.TargetElementCategory.Trim();
            serializedNotification.TargetElementDisplayName = dependencyNotification.TargetElementDisplayName.Trim();
            serializedNotification.TargetElementId = dependencyNotification.TargetElementId.Trim();
            serializedNotification.TargetElementType = dependencyNotification.TargetElementType.Trim();
            serializedNotification.TargetSolution = dependencyNotification.TargetSolution.Trim();
            serializedNotification.IsCircular = dependencyNotification.IsCircular;
            serializedNotification.IsCrossPackage = dependencyNotification.IsCrossPackage;
            serializedNotification.IsExternal = dependencyNotification.IsExternal;
            serializedNotification.IsPackageCircular = dependencyNotification.IsPackageCircular;
            serializedNotification.IsSharePoint = dependencyNotification.IsSharePoint;
            serializedNotification.DependencyTypeName = dependencyNotification.DependencyTypeName;
            serializedNotification.DependencyTypeDescription = dependencyNotification.DependencyTypeDescription;
        }
        catch (Exception innerEx)
        {
            // Uses the source element's display name for the log, since dependency notifications
            // are identified by their source element.
            var elementName = dependencyNotification.SourceElementDisplayName ?? "n/a";
            log.ErrorFormat("Deserializing issue {1}{2} (Element: '{0}'): {3}",
                    new object[] { serializedNotification.FullName, serializedNotification.Message, elementName, innerEx.ToString() });
            // Returning null lets FillDependencyNotifications and FillSuppressedNotifications drop
            // this entry.
            return null;
        }

        return serializedNotification;
    }

    private void SerializeNotification(SerializedNotification serializedRuleNotification, NotificationViewModel notification)
    {
        serializedRuleNotification.CheckId = notification.CheckId;
        serializedRuleNotification.Name = notification.Name;
        serializedRuleNotification.FullName = notification.FullName;
        serializedRuleNotification.Message = notification.Message;
        // The severity arrives as text and is mapped by Convert(string); an unknown name is stored
        // as None.
        serializedRuleNotification.Severity = Convert(notification.Severity);
        serializedRuleNotification.SeverityDescription = notification.SeverityDescription;
        serializedRuleNotification.ConfigurationCommentAnalyzer = notification.ConfigurationCommentAnalyzer;
        serializedRuleNotification.ConfigurationCommentVisitor = notification.ConfigurationCommentVisitor;
        serializedRuleNotification.ConfigurationCommentVisitorGroup = notification.ConfigurationCommentVisitorGroup;
        // Location, name, suppression and dependency text fields are passed through
        // XmlTextSanitizer before being stored.
        serializedRuleNotification.WSPRelativeLocation = XmlTextSanitizer.Sanitize(notification.WSPRelativeLocation);
        serializedRuleNotification.WSPRelativeSourceCodeLocation = XmlTextSanitizer.Sanitize(notification.WSPRelativeSourceCodeLocation);
        serializedRuleNotification.LineNumber = notification.LineNumber;
        serializedRuleNotification.LinePosition = notification.LinePosition;
        serializedRuleNotification.HTMLSafeDescription = notification.HTMLSafeDescription;
        serializedRuleNotification.HTMLSafeMessage = notification.HTMLSafeMessage;
        serializedRuleNotification.HiveLocation = XmlTextSanitizer.Sanitize(notification.HiveLocation);
        serializedRuleNotification.FileLocation = XmlTextSanitizer.Sanitize(notification.FileLocation);
        serializedRuleNotification.ElementName = XmlTextSanitizer.Sanitize(notification.ElementName);
        serializedRuleNotification.PackageFolder = notification.PackageFolder;
        serializedRuleNotification.PackageType = notification.PackageType;
        serializedRuleNotification.PackageName = notification.PackageName;
        serializedRuleNotification.PackageDisplayName = notification.PackageDisplayName;
        serializedRuleNotification.SuppressedMessage = XmlTextSanitizer.Sanitize(notification.SuppressedMessage);
        serializedRuleNotification.DependencyID = XmlTextSanitizer.Sanitize(notification.DependencyID);
        try
        {
            // Source code is included only when the notification has any; the snippet around the
            // reported line is stored as UTF-8 bytes along with its format and line numbers.
            if (!string.IsNullOrEmpty(notification.SourceCode))
            {
                var content = notification.SourceCodeAroundLineNumber;
                serializedRuleNotification.SourceCode = Encoding.UTF8.GetBytes(content);
                serializedRuleNotification.SourceCodeFormat = notification.SourceCodeFormat;
                serializedRuleNotification.SourceCodeLineNumber = notification.SourceCodeLineNumber;
                serializedRuleNotification.SourceCodeLineNumberStart = notification.SourceCodeLineNumberStart;
            }
            // Properties are copied only when there is at least one; otherwise the field keeps its
            // default value.
            if (notification.Properties != null && notification.Properties.Any())
            {
                serializedRuleNotification.Properties = notification.Properties.Select(x => new SerializedProperty
                {
                    Name = x.Key,
                    Value = x.Value
                }).ToList();
            }
        }
        catch (Exception ex)
        {
            // A failure here is only logged; the notification keeps the fields already copied and
            // is still returned by the caller.
            var elementName = notification.ElementName ?? "n/a";
            log.ErrorFormat("Deserializing issue Element: '{0}': {1}", elementName, ex.ToString());
        }
    }

    /// <summary>
    /// Fills the rule, metric, dependency and inventory visitors in the result, including suppressed notifications.
    /// </summary>
    private void FillVisitors()
    {
        log.Debug("Fill loaded visitors");

        // Active and suppressed notifications are combined so that visitors whose findings were
        // all suppressed are still listed.
        var notifications = new List<Notification>(notificationCollection);
        notifications.AddRange(notificationCollection.SuppressedNotifications);

        // Groups by CheckId, giving one serialized visitor per check; its metadata comes from the
        // first notification in the group.
        result.RuleVisitors = notifications
            .OfType<RuleNotification>()
            .GroupBy(x => x.VisitorMetadata.CheckId)
            .Select(SerializeRuleVisitor).ToArray();

        result.MetricVisitors = notifications
            .OfType<MetricNotification>()
            .GroupBy(x => x.VisitorMetadata.CheckId)
            .Select(SerializeMetricVisitor).ToArray();

        result.DependencyVisitors = notifications
            .OfType<DependencyNotification>()
            .GroupBy(x => x.VisitorMetadata.CheckId)
            .Select(SerializeDependencyVisitor).ToArray();

        result.InventoryVisitors = notifications
            .OfType<InventoryNotification>()
            .GroupBy(x => x.VisitorMetadata.CheckId)
            .Select(SerializeInventoryVisitor).ToArray();

        log.Debug("Fill loaded visitors: done");
    }

    /// <summary>
    /// Updates the report list for results.
    /// </summary>
    private void UpdateReportList()
    {
        // Built afresh on each call from the current GeneratedReports list; Filename is only the
        // file name, matching the copies made in SaveToPersistentStorage.
        result.Reports = GeneratedReports.Select(file => new SerializedReport
        {
            ReportTypeName = file.ReportTypeName,
            ReportShortName = file.ReportShortName,
            ReportOrder = file.ReportOrder,
            Filename = Path.GetFileName(file.OutputFilename),
            GeneratorType = file.GeneratorType.ToString(),
            ReportType = Convert(file)
        }).OrderBy(x => x.ReportOrder).ToArray();
        // Logs how many reports are in the package.
        log.InfoFormat("Number of reports: {0}", result.Reports.Count());
    }

    private SerializedReportType Convert(GeneratedReport file)
    {
        // Maps the report's run type; values without a case, such as None, become NotDefined.
        switch (file.Runtype)
        {
            case AnalysisType.Rules:
                return SerializedReportType.Rule;
            case AnalysisType.Dependencies:
                return SerializedReportType.Dependency;
            case AnalysisType.Inventories:
                return SerializedReportType.Inventory;
            case AnalysisType.Metrics:
                return SerializedReportType.Metric;
            case AnalysisType.Settings:
                return SerializedReportType.Settings;
            default:
                return SerializedReportType.NotDefined;
        }
    }

    /// <summary>
    /// Fills the used visitors in the report
    /// </summary>
    private void FillLoadedVisitors()
    {
        log.Debug("Fill loaded visitors");
        // A visitor is placed in every list whose interface it implements, so one visitor can
        // appear in more than one list, unlike GetRunType, which picks a single kind.
        result.LoadedRuleVisitors = AppliedVisitors
            .Where(x => x is IRule)
            .Select(SerializeLoadedVisitor).ToArray();

        result.LoadedMetricVisitors = AppliedVisitors
            .Where(x => x is IMetric)
            .Select(SerializeLoadedVisitor).ToArray();
        result.LoadedInventoryVisitors = AppliedVisitors
            .Where(x => x is IInventory)
            .Select(SerializeLoadedVisitor).ToArray();
        result.LoadedDependencyVisitors = AppliedVisitors
            .Where(x => x is IDependency)
            .Select(SerializeLoadedVisitor).ToArray();

        log.Debug("Fill loaded visitors: done");
    }

    private SerializedLoadedVisitor SerializeLoadedVisitor(IVisitor visitor)
    {
        // Reads the visitor metadata once for each field copied into the serialized visitor.
        return new SerializedLoadedVisitor
        {
            CheckId = visitor.GetVisitorMetadata().CheckId,
            FullName = visitor.GetVisitorMetadata().FullName,
            DisplayName = visitor.GetVisitorMetadata().DisplayName
        };
    }

    /// <summary>
    /// Serializes the exception.
    /// </summary>
    /// <param name="executionSummary">The execution summary.</param>
    /// <returns>SerializedException.</returns>
    private SerializedException SerializeException(ExecutionSummary executionSummary)
    {
        // The summary's Exception must be non-null; its message and stack trace have control
        // characters removed before storing.
        var serialiazedException = new SerializedException();
        serialiazedException.Message = XmlTextSanitizer.StripControlCharacters(executionSummary.Exception.Message);
        // Starts as an empty string so a missing stack trace is stored as empty rather than null.
        serialiazedException.StackTrace = string.Empty;

        if (executionSummary.Exception.StackTrace != null)
        {
            serialiazedException.StackTrace = XmlTextSanitizer.StripControlCharacters(executionSummary.Exception.StackTrace);
        }

        if (executionSummary.Exception.InnerException != null)
        {
            // Only one level of inner exception is kept, appended after four spaces, for example
            // Outer message    Inner message.
            serialiazedException.Message = serialiazedException.Message + "    " + XmlTextSanitizer.StripControlCharacters(executionSummary.Exception.InnerException.Message);

            if (executionSummary.Exception.InnerException.StackTrace != null)
            {
                serialiazedException.StackTrace = serialiazedException.StackTrace + "    " + XmlTextSanitizer.StripControlCharacters(executionSummary.Exception.InnerException.StackTrace);
            }
        }

        // A summary without a visitor is recorded with N/A for analyzer and id, the summary's own
        // type name as visitor name, and Rules as the visitor type.
        if (executionSummary.Visitor != null)
        {
            serialiazedException.VisitorAnalyzer = executionSummary.Visitor.GetAnalyzer().AnalyzerFullName;
            serialiazedException.VisitorId = executionSummary.Visitor.GetVisitorMetadata().CheckId;
            serialiazedException.VisitorName = executionSummary.Visitor.GetVisitorMetadata().FullName;
            serialiazedException.VisitorType = GetRunType(executionSummary);
        }
        else
        {
            serialiazedException.VisitorAnalyzer = "N/A";
            serialiazedException.VisitorId = "N/A";
            serialiazedException.VisitorName = executionSummary.GetType().FullName;
            serialiazedException.VisitorType = AnalysisType.Rules.ToString();
        }

        return serialiazedException;
    }

    /// <summary>
    /// Serializes the ignored file.
    /// </summary>
    /// <param name="executionSummary">The execution summary.</param>
    /// <returns>SerializedIgnoredFile.</returns>
    private SerializedIgnoredFile SerializeIgnoredFile(ExecutionSummary executionSummary)
    {
        // Only the ignore message and the visitor's type name are kept; the summary's Visitor must
        // be non-null.
        return new SerializedIgnoredFile
        {
            IgnoreReason = executionSummary.IgnoreMessage,
            Visitor = executionSummary.Visitor.GetType().FullName
        };
    }
}
