/*
 * Runs every configured visitor over the enumerated inputs and publishes the resulting report.
 * Publish reads five limits and builds a NotificationCollection whose NotificationAdded events are
 * forwarded through RaiseResult until the run ends. It keeps only the inputs that some visitor
 * handles and the visitors that have inputs, then visits each input in parallel. Before each
 * visit, VisitedPackageSubFilesProcess advances the overall percentage and the per-package console
 * progress, using counters that Publish prepares from the child items grouped by package. Loader
 * errors become failed summaries, a cancelled request throws, and TrackAnalysisRequest sends
 * telemetry only when no license validates.
 */
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Linq;
using OBNOZO.Engine;
using OBNOZO.Engine.Telemetry;
using OBNOZO.Engine.Tillstand;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Engine;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Reports;

/// <summary>
/// Runs the analysis of a request and publishes its report
/// </summary>
internal sealed class AnalysisReportJob : EventSourceBase<AnalysisContextBase, IAnalysisReport, Notification>
{
	/// <summary>
	/// Last overall percentage passed to RaiseLog, so each value is raised only once; Publish
	/// resets it to 0.
	/// </summary>
	private int _lastLoggedProgressPercentValue;
	/// <summary>
	/// Number of enumerated inputs before filtering; it is logged, shown in the start message and
	/// passed to the report and telemetry.
	/// </summary>
	private int visitedFilesCounter;
	/// <summary>
	/// Number of inputs left after filtering, used as the denominator of the overall percentage.
	/// </summary>
	private int TotalNumberOfVisits;
	/// <summary>
	/// Visits started so far; VisitedPackageSubFilesProcess increments it before each visit.
	/// </summary>
	private int ProcessProgressFinished;
	private List<ExecutionSummary> executionSummaries;
	/// <summary>
	/// Created anew in each Publish call; it collects results and raises NotificationAdded for each
	/// one.
	/// </summary>
	private NotificationCollection notifications;
	/// <summary>
	/// Per package, how many of its child items survived filtering; rebuilt in Publish, with items
	/// that have no parent package left out.
	/// </summary>
	private Dictionary<IPackage, int> SPPackageTotalChildItemsCounter = new Dictionary<IPackage, int>();
	/// <summary>
	/// Per package, how many child items have started their visit; every key of the totals
	/// dictionary starts at 0.
	/// </summary>
	private Dictionary<IPackage, int> SPPackageChildItemsProcessedCounter = new Dictionary<IPackage, int>();
	/// <summary>
	/// Per package, the last tenth-step percentage written to the console, so each step is printed
	/// once.
	/// </summary>
	private Dictionary<IPackage, int> SPPackageLastConsoleLogProgress = new Dictionary<IPackage, int>();

	/// <summary>
	/// Initializes a new instance of the <see cref="AnalysisReportJob">Analysis Report Job</see>
	/// </summary>
	public AnalysisReportJob()
	{

	}

	/// <summary>
	/// Performs the Analysis of the requested files as configured
	/// </summary>
	public override void Publish(AnalysisContextBase context)
	{
		// Each of the five limits is read from configuration with int.MaxValue passed as the
		// default, and all five are handed to the NotificationCollection below.
		var maxEnumerations = ConfigurationHelper.GetValueAsInt(EncodedStringLoader.DecryptString(2070539444), int.MaxValue);
		var maxDepth = ConfigurationHelper.GetValueAsInt(EncodedStringLoader.DecryptString(2070539408), int.MaxValue);
		var visitorTimeOut = ConfigurationHelper.GetValueAsInt(EncodedStringLoader.DecryptString(2070539598), int.MaxValue);
		var visitorMaxAllocs = ConfigurationHelper.GetValueAsInt(EncodedStringLoader.DecryptString(2070539559), int.MaxValue);
		var visitorMaxMemory = ConfigurationHelper.GetValueAsInt(EncodedStringLoader.DecryptString(2070539545), int.MaxValue);

		executionSummaries = new List<ExecutionSummary>();
		notifications = new NotificationCollection(new Anonymizer(context.GetRequest()), maxEnumerations, maxDepth, visitorTimeOut, visitorMaxAllocs, visitorMaxMemory);
		// RaiseResult stays subscribed for the whole run and is removed in the finally block, so
		// results added during visits are forwarded as they arrive.
		notifications.NotificationAdded += RaiseResult;
		// Starts as all visitors and is reassigned below to those whose object type matches some
		// remaining input.
		var actualVisitors = context.GetVisitors().ToList();

		try
		{
			RaiseLog(this, 1, EncodedStringLoader.DecryptString(2070539774));

			Logger.Info(EncodedStringLoader.DecryptString(2070539715));

			_lastLoggedProgressPercentValue = 0;

			// Get the implemented visitors and their created object types
			var visitorsDictionary = context.GetVisitors().ToDictionary(visitor => visitor, visitor => GetObjectTypeFromVisitor(visitor));

			// Distinct object types declared by the visitors; an input is kept only if it is an
			// instance of one of these.
			var visitedTypes = visitorsDictionary.Values.GroupBy(type => type).Select(group => group.Key).ToList();

			// Discover input files
			IEnumerable<object> objects = context.GetInputCollection().Enumerated;

			Logger.Debug(string.Concat(EncodedStringLoader.DecryptString(2070539710), context.GetInputCollection().AnalysisLocation));

			// Counts the inputs before filtering; later counts use the filtered set, but
			// visitedFilesCounter keeps this unfiltered figure.
			visitedFilesCounter = objects.Count();
			Logger.Debug(string.Concat(EncodedStringLoader.DecryptString(2070539655), visitedFilesCounter));

			// The per-type grouping runs only at debug level because it enumerates the inputs
			// again.
			if (Logger.IsDebugEnabled)
			{
				var typesInEnumerableObjects = objects.Select(o => o.GetType()).GroupBy(g => g);

				Logger.Debug(EncodedStringLoader.DecryptString(2070536779));
				foreach (var type in typesInEnumerableObjects)
				{
					Logger.Debug(string.Concat(EncodedStringLoader.DecryptString(2070536763), type.Key, EncodedStringLoader.DecryptString(2070536717), type.Count()));
				}
			}

			// Keep the inputs that are handled by a visitor
			objects = new ConcurrentBag<object>(objects.Where(item => visitedTypes.Any(type => type.IsInstanceOfType(item))));
			// From here on, objects is a ConcurrentBag holding a copy of the filtered inputs, and
			// the parallel query below reads from it.
			Logger.Debug(string.Concat(EncodedStringLoader.DecryptString(2070536710), objects.Count()));

			Logger.Debug(string.Concat(EncodedStringLoader.DecryptString(2070536905), actualVisitors.Count()));

			// Types actually present among the kept inputs; a visitor stays only if its object
			// type IsAssignableFrom one of them, so a visitor for a base type is kept when a
			// derived input exists.
			var objectTypes = objects.Select(o => o.GetType()).GroupBy(g => g);
			var enumeratedTypes = objectTypes.Select(group => group.Key).ToList();

			// Keep the visitors that have something to visit
			actualVisitors = visitorsDictionary.Where(visitor => enumeratedTypes.Any(type => visitor.Value.IsAssignableFrom(type))).Select(visitor => visitor.Key).ToList();

			Logger.Debug(string.Concat(EncodedStringLoader.DecryptString(2070536845), actualVisitors.Count()));

			if (Logger.IsDebugEnabled)
			{
				Logger.Debug(EncodedStringLoader.DecryptString(2070537072));
				foreach (var type in objectTypes)
				{
					Logger.Debug(string.Concat(EncodedStringLoader.DecryptString(2070536763), type.Key, EncodedStringLoader.DecryptString(2070536717), type.Count()));
				}
			}

			RaiseLog(this, 1, EncodedStringLoader.DecryptString(2070537044));

			// Groups child items by ParentPackage; a null key gathers the items without a package,
			// which are only logged.
			var childItemsGroupedByPackage = objects.OfType<IChildItem>().GroupBy(childItem => childItem.ParentPackage);

			foreach (var itemsWithoutPackage in childItemsGroupedByPackage.Where(package => package.Key == null))
			{
				foreach (var childItem in itemsWithoutPackage)
				{
					Logger.Debug(string.Concat(EncodedStringLoader.DecryptString(2070536995), childItem.GetType().ToString()));
				}
			}

			// Example: a package with 25 kept child items gets total 25, processed 0 and last
			// logged 0. The three dictionaries share the same keys, which
			// VisitedPackageSubFilesProcess relies on.
			SPPackageTotalChildItemsCounter = childItemsGroupedByPackage.Where(package => package.Key != null).ToDictionary(package => package.Key, package => package.Count());
			SPPackageChildItemsProcessedCounter = SPPackageTotalChildItemsCounter.Keys.ToDictionary(package => package, package => 0);
			SPPackageLastConsoleLogProgress = SPPackageTotalChildItemsCounter.Keys.ToDictionary(package => package, package => 0);

			Logger.Debug(string.Concat(EncodedStringLoader.DecryptString(2070536989), SPPackageTotalChildItemsCounter.Count));

			// Each package other than an ISharePointApplication is listed on the console at 0
			// percent before any visit starts.
			ShowPackages(objects);

			// Set before the parallel run starts, because the progress callback divides by it.
			TotalNumberOfVisits = objects.Count();

			RaiseMessage(string.Concat(EncodedStringLoader.DecryptString(2070537191), visitedFilesCounter, EncodedStringLoader.DecryptString(2070537162)));

			Logger.Debug(EncodedStringLoader.DecryptString(2070537178));

			// Each kept input runs on the parallel query, and RunVisitors calls the progress
			// callback before the dispatcher, so progress counts visits started rather than
			// finished. The summaries of all inputs are flattened into one list.
			executionSummaries = objects.AsParallel().SelectMany(item => RunVisitors(context.GetRequest(), actualVisitors, item, notifications, () => VisitedPackageSubFilesProcess(item))).ToList();

			Logger.Info(EncodedStringLoader.DecryptString(2070537097));

			#region Loaders' Errors

			// Errors gathered while loading inputs are sent as telemetry and logged together with
			// their inner exception text. Each is also added as a failed summary with no item, so
			// the report includes it.
			if (context.GetInputCollection().LoaderErrors.Any())
			{
				Logger.Error(EncodedStringLoader.DecryptString(2070536302));
				foreach (var exception in context.GetInputCollection().LoaderErrors)
				{
					TrackException(exception);

					var str = exception.ToString();
					if (exception.InnerException != null)
						str += exception.InnerException.ToString();

					Logger.Error(string.Concat(EncodedStringLoader.DecryptString(2070536267), str));
					executionSummaries.Add(ExecutionSummary.Failed(null, exception));
				}
			}
			#endregion

			Logger.Info(EncodedStringLoader.DecryptString(2070536233));

			// Did the analysis fail?
			if (context.GetRequest().IsCancelled)
			{
				// A cancelled request still sends telemetry before throwing. The catch below takes
				// the throw, so Publish logs it and returns without raising a report.
				TrackAnalysisRequest(EncodedStringLoader.DecryptString(2070536242), context.GetRequest(), context.GetVisitors(), visitedFilesCounter);
				throw new ContextualException(ErrorCode.AnalysisCancelled, EncodedStringLoader.DecryptString(2070540206));
			}

			// The request object is passed in three argument positions, and visitedFilesCounter
			// supplies the unfiltered input count.
			var analysisReport = new AnalysisReport(context.GetRequest(), executionSummaries, notifications, context.GetInputCollection(), context.GetVisitors(), visitedFilesCounter);
			TrackAnalysisRequest(EncodedStringLoader.DecryptString(2070536219), context.GetRequest(), context.GetVisitors(), visitedFilesCounter);
			RaiseLog(this, 100, EncodedStringLoader.DecryptString(2070536419));

			// Listeners receive the report only on this path, which is neither cancelled nor
			// failing.
			RaiseItem(analysisReport);

			Logger.Info(EncodedStringLoader.DecryptString(2070536395));

			return;
		}
		catch (Exception exception)
		{
			// Any failure, including the cancellation above, is logged and raised as a failure,
			// which the engine reports as an error (exit code 3).
			Logger.ErrorFormat(EncodedStringLoader.DecryptString(2070536403), exception);
			RaisePayload(new ExceptionWrapper(exception));
			return;
		}
		finally
		{
			// Runs on every exit from the try block and detaches RaiseResult from this run's
			// collection.
			notifications.NotificationAdded -= RaiseResult;
		}
	}

	void ShowPackages(IEnumerable<object> items)
	{
		// Lists only items that are themselves IPackage, not child items, and skips
		// ISharePointApplication packages.
		var enumPackages = items.OfType<IPackage>().Where(package => package is ISharePointApplication == false);

		foreach (var package in enumPackages)
		{
			ConsoleLogger.LogPackageStatus(EncodedStringLoader.DecryptString(2070538368), package.PackageName, package.PackageType, 0);
		}
	}

	/// <summary>
	/// Returns early without telemetry when any license of the request validates. If the license
	/// check itself throws, the error is logged and telemetry is sent anyway.
	/// </summary>
	void TrackAnalysisRequest(string eventName, IAnalysisRequest request, IEnumerable<IVisitor> visitors, int visitedFiles)
	{
		try
		{
			if (LicenseValidator.AnyLicenseIsValid(request.Licenses))
			{
				Logger.Info(EncodedStringLoader.DecryptString(2070536330));
				return;
			}
		}
		catch (Exception exception)
		{
			Logger.Error(EncodedStringLoader.DecryptString(2070536550) + exception.ToString());
		}

		try
		{
			// The properties carry the settings file, the free-analysis flag and the generator
			// types joined into one string. The metrics count inputs by file extension and add the
			// visitor count, the visited files and the duration in seconds.
			var properties = new Dictionary<string, string>
			{
				{ EncodedStringLoader.DecryptString(2070536543), request.SettingsFile },
				{ EncodedStringLoader.DecryptString(2070536490), request.IsFreeAnalysis.ToString() },
				{ EncodedStringLoader.DecryptString(2070536503), string.Join(EncodedStringLoader.DecryptString(2070536453), request.GeneratorTypes) }
			};

			var metrics = new Dictionary<string, double>
			{
				{ EncodedStringLoader.DecryptString(2070536477), request.InputFiles.Count() },
				{ EncodedStringLoader.DecryptString(2070536687), request.InputFiles.Count(input => HasExtension(input, ".wsp")) },
				{ EncodedStringLoader.DecryptString(2070536692), request.InputFiles.Count(input => HasExtension(input, ".app")) },
				{ EncodedStringLoader.DecryptString(2070536641), request.InputFiles.Count(input => HasExtension(input, ".dll")) },
				{ EncodedStringLoader.DecryptString(2070536622), request.InputFiles.Count(input => HasExtension(input, ".exe")) },
				{ EncodedStringLoader.DecryptString(2070536635), request.InputFiles.Count(input => HasExtension(input, ".zip")) },
				{ EncodedStringLoader.DecryptString(2070536583), request.InputFiles.Count(input => HasExtension(input, ".cab")) },
				{ EncodedStringLoader.DecryptString(2070536595), visitors.Count() },
				{ EncodedStringLoader.DecryptString(2070537826), visitedFiles },
				{ EncodedStringLoader.DecryptString(2070537841), request.ExecutionDuration.TotalSeconds }
			};

			// Each output format becomes a metric of 0 or 1, added only when GeneratorTypes is not
			// null.
			if (request.GeneratorTypes != null)
			{
				metrics.Add(EncodedStringLoader.DecryptString(2070537816), request.GeneratorTypes.Contains(ReportOutputFormat.Docx) ? 1 : 0);
				metrics.Add(EncodedStringLoader.DecryptString(2070537770), request.GeneratorTypes.Contains(ReportOutputFormat.Xml) ? 1 : 0);
				metrics.Add(EncodedStringLoader.DecryptString(2070537780), request.GeneratorTypes.Contains(ReportOutputFormat.Csv) ? 1 : 0);
				metrics.Add(EncodedStringLoader.DecryptString(2070537733), request.GeneratorTypes.Contains(ReportOutputFormat.Xlsx) ? 1 : 0);
				metrics.Add(EncodedStringLoader.DecryptString(2070537751), request.GeneratorTypes.Contains(ReportOutputFormat.Html) ? 1 : 0);
				metrics.Add(EncodedStringLoader.DecryptString(2070537952), request.GeneratorTypes.Contains(ReportOutputFormat.Pdf) ? 1 : 0);
			}

			// The empty catch below ignores any failure while building or sending telemetry, so
			// such a failure does not escape this method.
			EngineTelemetry.TrackEventAndMetrics(eventName, properties, metrics);
		}
		catch
		{
		}
	}

	static bool HasExtension(IInputData input, string extension)
	{
		// A null path counts as no match, and the comparison ignores case, so "A.WSP" counts as a
		// .wsp input.
		return input.FullSourcePath != null && input.FullSourcePath.EndsWith(extension, StringComparison.OrdinalIgnoreCase);
	}

	void TrackException(Exception exception)
	{
		// Passes the exception with both extra arguments null.
		EngineTelemetry.TrackException(exception, null, null);
	}

	/// <summary>
	/// Called once per input, just before its visit, from the threads of the parallel query.
	/// </summary>
	void VisitedPackageSubFilesProcess(object requestedItem)
	{
		ProcessProgressFinished++;

		// This gets the percentage for the progress value of the analysis report. It counts all the items to be analyzed from all packages
		if (TotalNumberOfVisits > 0)
		{
			// Example: 7 of 40 visits gives 17.5, which rounds to 18; RaiseLog fires only when the
			// rounded value changes.
			var currentProgress = (int)Math.Round((double)ProcessProgressFinished / TotalNumberOfVisits * 100);

			if (currentProgress != _lastLoggedProgressPercentValue)
			{
				RaiseLog(this, currentProgress, EncodedStringLoader.DecryptString(2070537969));
				_lastLoggedProgressPercentValue = currentProgress;
			}
		}


		try
		{
			// Only child items whose package has entries in the counters advance the per-package
			// progress; other items and null packages are skipped.
			if (requestedItem is IChildItem)
			{
				var package = (requestedItem as IChildItem).ParentPackage;
				if (package != null
					&& SPPackageTotalChildItemsCounter.ContainsKey(package)
					&& SPPackageChildItemsProcessedCounter.ContainsKey(package))
				{
					SPPackageChildItemsProcessedCounter[package]++;

					var _total = SPPackageTotalChildItemsCounter[package];
					var _processed = SPPackageChildItemsProcessedCounter[package];

					// Example with a total of 25: at the 24th item the check 24 >= 24 holds, so
					// 100 is printed and the method returns. The same happens at the 25th item,
					// and the tenth-step logic is skipped for both.
					if (_processed >= _total - 1)
					{
						ConsoleLogger.LogPackageStatus(EncodedStringLoader.DecryptString(2070544180), package.PackageName, package.PackageType, 100);
						return;
					}



					var _lastLogged = SPPackageLastConsoleLogProgress[package];
					// Rounds down to a multiple of 10: 13 of 25 gives 52, then 5.2 after dividing
					// by 10, floored to 5 and multiplied back to 50. Only a step above the last
					// printed one is written.
					var currentProcess = (int)Math.Floor(_processed / (double)_total * 100 / 10) * 10;
					if (currentProcess > _lastLogged)
					{
						ConsoleLogger.LogPackageStatus(EncodedStringLoader.DecryptString(2070537944), package.PackageName, package.PackageType, currentProcess);
						SPPackageLastConsoleLogProgress[package] = currentProcess;
					}
				}
			}
		}
		catch (Exception exception)
		{
			// Errors in console progress reporting are logged and do not stop the visit.
			Logger.ErrorFormat(EncodedStringLoader.DecryptString(2070537896), exception);
		}
	}

	/// <summary>
	/// Returns the object type a visitor handles, taken from the generic arguments of its base
	/// class chain.
	/// </summary>
	Type GetObjectTypeFromVisitor(IVisitor visitor)
	{
		Type visitorType = visitor.GetType();
		return GetObjectTypeFromBase(visitorType);
	}
	/// <summary>
	/// Walks up the base classes until one has generic arguments and returns the first of them.
	/// When no base is generic it returns object, which then matches every input in the filter
	/// above.
	/// </summary>
	Type GetObjectTypeFromBase(Type visitorType)
	{
		if (visitorType.BaseType != null)
		{
			Type[] baseVisitorGenericTypes = visitorType.BaseType.GetGenericArguments();
			if (baseVisitorGenericTypes.Any())
			{
				return baseVisitorGenericTypes[0];
			}
			else
			{
				return GetObjectTypeFromBase(visitorType.BaseType);
			}
		}
		return typeof(object);
	}

	/// <summary>
	/// Runs the progress callback first, then builds a new AnalysisVisitorDispatcher for this input
	/// that shares the run's NotificationCollection, and returns its summaries.
	/// </summary>
	IEnumerable<ExecutionSummary> RunVisitors(IAnalysisRequest request, IEnumerable<IVisitor> visitors, object source, NotificationCollection notifications, Action actionToPerform)
	{
		actionToPerform();
		return new AnalysisVisitorDispatcher(request, visitors, notifications).VisitCurrentItem(source);
	}
}
