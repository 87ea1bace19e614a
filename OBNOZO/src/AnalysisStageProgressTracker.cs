/*
 * Runs four analysis stages as one pipeline and folds each stage's percentage progress into a
 * single overall figure. Publish hands the request to a fan-out that feeds the visitor lookup, the
 * analyzer selection, the application loader and the context builder. Each stage's output is
 * joined with the request in the next joiner until an AnalysisContextBase reaches the final stage.
 * That stage's reports and notifications are re-raised from this tracker, and every stage's
 * failures and status messages are forwarded as well. Progress is kept per stage in two
 * dictionaries keyed by the stage objects themselves.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using OBNOZO.Engine;
using OBNOZO.Engine.Ebc;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model;

internal sealed partial class AnalysisStageProgressTracker : EventSourceBase<IAnalysisRequest, IAnalysisReport, Notification>
{
	/// <summary>
	/// Share of overall progress per stage. They sum to 100 (4 + 4 + 4 + 88), so the summed figure
	/// reaches 100 when every stage reports 100 percent.
	/// </summary>
	private const int WEIGHT_OVERALL_GetsharePointApplication = 4;
	private const int WEIGHT_OVERALL_GetVisitorsOfAnalyzer = 4;
	private const int WEIGHT_OVERALL_GetVisitors = 4;
	private const int WEIGHT_OVERALL_AnalysisProgresser = 88;

	private readonly IEventHub<AnalysisContextBase, IAnalysisReport, Notification> analysisProgresser;
	private readonly Observable<IAnalysisRequest, IEnumerable<IVisitor>, IVisitorRequest> visitorSelectionJoiner;
	private readonly IStatusChannel<IVisitorRequest, IEnumerable<IVisitor>> analyzerAnalyzingProgresser;
	private readonly IStatusChannel<IAnalysisRequest, ISharePointApplication> sharePointApplicationProgresser;
	private readonly IStatusChannel<IAnalysisRequest, IEnumerable<IVisitor>> visitorsProgresser;
	private readonly ResultBroadcaster<IAnalysisRequest, ISharePointApplication, IEnumerable<IVisitor>, AnalysisContextBase> analysisContextJoiner;
	private readonly MultipleExecutionProgresser<IAnalysisRequest, IAnalysisRequest, IAnalysisRequest, IAnalysisRequest, IAnalysisRequest> requestFanOut;
	/// <summary>
	/// Keyed by the stage instance: max_progresses holds its weight and current_progresses holds
	/// the highest scaled value seen so far.
	/// </summary>
	private Dictionary<Object, int> max_progresses = new Dictionary<Object, int>();
	private Dictionary<Object, int> current_progresses = new Dictionary<Object, int>();

	internal AnalysisStageProgressTracker(IStatusChannel<IAnalysisRequest, ISharePointApplication> fnGetsharePointApplication,
			IStatusChannel<IAnalysisRequest, IEnumerable<IVisitor>> fnGetVisitors,
			IStatusChannel<IVisitorRequest, IEnumerable<IVisitor>> fnGetvisitorsofanalyzer,
			IEventHub<AnalysisContextBase, IAnalysisReport, Notification> progresser)
	{

		// The two joiners combine their inputs through CreateAnalyzerSelection and
		// CreateAnalysisContext before passing the result to their handlers.
		visitorSelectionJoiner = new Observable<IAnalysisRequest, IEnumerable<IVisitor>, IVisitorRequest>(CreateAnalyzerSelection);
		analysisContextJoiner = new ResultBroadcaster<IAnalysisRequest, ISharePointApplication, IEnumerable<IVisitor>, AnalysisContextBase>(CreateAnalysisContext);
		// All four projections return the request unchanged, so each of the four subscribers below
		// receives the same request object.
		requestFanOut = new MultipleExecutionProgresser<IAnalysisRequest, IAnalysisRequest, IAnalysisRequest, IAnalysisRequest, IAnalysisRequest>(info => info, info => info, info => info, info => info);
		OBNOZO.Sdk.Utilities.Contract.RequiresArgumentNonNull(() => fnGetsharePointApplication, fnGetsharePointApplication);
		OBNOZO.Sdk.Utilities.Contract.RequiresArgumentNonNull(() => fnGetVisitors, fnGetVisitors);
		OBNOZO.Sdk.Utilities.Contract.RequiresArgumentNonNull(() => fnGetvisitorsofanalyzer, fnGetvisitorsofanalyzer);
		OBNOZO.Sdk.Utilities.Contract.RequiresArgumentNonNull(() => progresser, progresser);

		sharePointApplicationProgresser = fnGetsharePointApplication;
		visitorsProgresser = fnGetVisitors;
		analyzerAnalyzingProgresser = fnGetvisitorsofanalyzer;
		analysisProgresser = progresser;

		// Every stage reports progress into progress_details, which counts a report only when its
		// sender is one of the keys added below.
		sharePointApplicationProgresser.Subscribe(new Action<object, int, string>(progress_details));
		visitorsProgresser.Subscribe(new Action<object, int, string>(progress_details));
		analyzerAnalyzingProgresser.Subscribe(new Action<object, int, string>(progress_details));
		analysisProgresser.Subscribe(new Action<object, int, string>(progress_details));

		// The request fans out to the visitor lookup, the selection joiner, the application loader
		// and the context builder.
		requestFanOut.SubscribeFirst(new Action<IAnalysisRequest>(visitorsProgresser.Publish));
		requestFanOut.SubscribeSecond(new Action<IAnalysisRequest>(visitorSelectionJoiner.SetFirst));
		requestFanOut.SubscribeThird(new Action<IAnalysisRequest>(sharePointApplicationProgresser.Publish));
		requestFanOut.SubscribeFourth(new Action<IAnalysisRequest>(analysisContextJoiner.SetFirstInput));

		// Stage outputs feed the joiners: the application and the analyzer's visitors complete the
		// context, and the visitors complete the selection that drives the analyzer stage.
		sharePointApplicationProgresser.Subscribe(new Action<ISharePointApplication>(analysisContextJoiner.SetSecondInput));
		visitorsProgresser.Subscribe(new Action<IEnumerable<IVisitor>>(visitorSelectionJoiner.SetSecond));
		visitorSelectionJoiner.AddHandler(new Action<IVisitorRequest>(analyzerAnalyzingProgresser.Publish));
		analyzerAnalyzingProgresser.Subscribe(new Action<IEnumerable<IVisitor>>(analysisContextJoiner.SetThirdInput));
		analysisContextJoiner.AddHandler(new Action<AnalysisContextBase>(analysisProgresser.Publish));
		analysisProgresser.Subscribe(new Action<IAnalysisReport>(RaiseItem));
		analysisProgresser.SubscribeSecond(new Action<Notification>(RaiseResult));

		// Failures from any stage are surfaced through RaisePayload, so callers need only
		// subscribe to this tracker.
		analysisProgresser.Subscribe(new Action<ProcessingException>(RaisePayload));
		sharePointApplicationProgresser.Subscribe(new Action<ProcessingException>(RaisePayload));
		visitorsProgresser.Subscribe(new Action<ProcessingException>(RaisePayload));
		analyzerAnalyzingProgresser.Subscribe(new Action<ProcessingException>(RaisePayload));

		analysisProgresser.Subscribe(new Action<ExecutionStatusMessage>(RaiseStatus));
		sharePointApplicationProgresser.Subscribe(new Action<ExecutionStatusMessage>(RaiseStatus));
		visitorsProgresser.Subscribe(new Action<ExecutionStatusMessage>(RaiseStatus));
		analyzerAnalyzingProgresser.Subscribe(new Action<ExecutionStatusMessage>(RaiseStatus));
		// A loaded application also triggers RaiseEmptyMessage, alongside feeding the context
		// builder.
		sharePointApplicationProgresser.Subscribe(new Action<ISharePointApplication>(RaiseEmptyMessage));

		// Dictionary.Add throws ArgumentException on a duplicate key, so passing the same instance
		// for two stages makes construction fail.
		max_progresses.Add(fnGetsharePointApplication, WEIGHT_OVERALL_GetsharePointApplication);
		max_progresses.Add(fnGetvisitorsofanalyzer, WEIGHT_OVERALL_GetVisitorsOfAnalyzer);
		max_progresses.Add(fnGetVisitors, WEIGHT_OVERALL_GetVisitors);
		max_progresses.Add(analysisProgresser, WEIGHT_OVERALL_AnalysisProgresser);

		current_progresses.Add(fnGetsharePointApplication, 0);
		current_progresses.Add(fnGetvisitorsofanalyzer, 0);
		current_progresses.Add(fnGetVisitors, 0);
		current_progresses.Add(analysisProgresser, 0);
	}

    private void progress_details(Object sender, int progress, string message)
    {
        int sum;
        // The analysis stage reports from the threads of its parallel visits: the update and the
        // sum are taken under one lock, as a sum over a dictionary written meanwhile throws.
        lock (current_progresses)
        {
        if (max_progresses.ContainsKey(sender))
        {
            // Scales the stage percentage by its weight and truncates it. For example, analysis at
            // 50 gives (int)(88 * 0.5) = 44, and GetVisitors at 50 gives 2.
            int progress_overall = (int)(max_progresses[sender] * (progress / 100.0));
            // Keeps each stage's value from going backward, so a lower late report leaves the
            // total unchanged.
            if (progress_overall >= current_progresses[sender])
            {
                current_progresses[sender] = progress_overall;
            }
        }
        sum = current_progresses.Values.Sum();
        }

        // Always raised, even for unknown senders or unchanged values, so every message is passed
        // on with the current total.
        RaiseLog(this, sum, message);
    }

	public override void Publish(IAnalysisRequest request)
	{
		// Entry point: finishing the fan-out with the request starts every stage.
		this.requestFanOut.Finish(request);
	}

	private IVisitorRequest CreateAnalyzerSelection(IAnalysisRequest request, IEnumerable<IVisitor> visitors)
	{
		return new AnalysisVisitorSet(request, visitors);
	}

	private AnalysisContextBase CreateAnalysisContext(IAnalysisRequest request, ISharePointApplication application, IEnumerable<IVisitor> visitors)
	{
		return new AnalysisContextBase(request, application, visitors);
	}

	/// <summary>
	/// Tells the subscribers of the text channel that the application is loaded; the engine then
	/// backs up the extracted files of the request's temp directory.
	/// </summary>
	private void RaiseEmptyMessage(ISharePointApplication application)
	{
		RaiseMessage(string.Empty);
	}
}
