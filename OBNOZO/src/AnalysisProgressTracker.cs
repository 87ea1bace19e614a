/*
 * Runs an analysis request through six chained stages: validation, input check, rule checking,
 * computation, transmission and disposal. Each stage's success output is published straight into
 * the next, and the last one ends in a completion event. Errors, failure payloads and status
 * messages from every stage are re-raised on private events that callers reach through the typed
 * Subscribe/Unsubscribe overloads. Raw per-stage percentages pass through a lock-guarded table of
 * stage weights and become one overall progress figure. All wiring happens in the constructor, so
 * a request given to Submit flows through without further setup.
 */
using System;
using System.Collections.Concurrent;
using System.Linq;

using OBNOZO.Engine;
using OBNOZO.Engine.ArgumentValidation;
using OBNOZO.Engine.Ebc;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Utilities;

internal sealed class AnalysisProgressTracker : IReportEvents {
    private readonly IStatusChannel<IAnalysisRequest, IAnalysisRequest> _validate;
    private readonly IEventHub<IAnalysisRequest, IAnalysisRequest, ValidationErrorCollection> _checkInput;
    private readonly IEventHub<IAnalysisRequest, IAnalysisReport, Notification> _notificationRuleChecker;
    private readonly IStatusChannel<IAnalysisReport, IAnalysisReport> _computation;
    private readonly IStatusChannel<IAnalysisReport, IAnalysisReport> _computeTransmission;
    private readonly IStatusChannel<IAnalysisReport, IAnalysisReport> _disposal;

    private string _configuration;

    /// <summary>
    /// Rejects a null stage but does not check configuration, which GetSessionId later returns as
    /// given.
    /// </summary>
    internal AnalysisProgressTracker(
        IStatusChannel<IAnalysisRequest, IAnalysisRequest> validate,
        IEventHub<IAnalysisRequest, IAnalysisRequest, ValidationErrorCollection> checkInput,
        IEventHub<IAnalysisRequest, IAnalysisReport, Notification> notificationRuleChecker,
        IStatusChannel<IAnalysisReport, IAnalysisReport> computation,
        IStatusChannel<IAnalysisReport, IAnalysisReport> computeTransmission,
        IStatusChannel<IAnalysisReport, IAnalysisReport> disposal,
        string configuration
    ) {
        Contract.RequiresArgumentNonNull(() => validate, validate);
        Contract.RequiresArgumentNonNull(() => checkInput, checkInput);
        Contract.RequiresArgumentNonNull(() => notificationRuleChecker, notificationRuleChecker);
        Contract.RequiresArgumentNonNull(() => computation, computation);
        Contract.RequiresArgumentNonNull(() => computeTransmission, computeTransmission);
        Contract.RequiresArgumentNonNull(() => disposal, disposal);

        _validate = validate;
        _checkInput = checkInput;
        _notificationRuleChecker = notificationRuleChecker;
        _computation = computation;
        _computeTransmission = computeTransmission;
        _disposal = disposal;

        _configuration = configuration;

        // Each stage's output handler is the next stage's Publish, so the chain order is set here
        // and a reordered Subscribe call changes the pipeline.
        _validate.Subscribe(new Action<IAnalysisRequest>(_checkInput.Publish));
        _validate.Subscribe(new Action<ProcessingException>(OnValidateError));
        _validate.Subscribe(new Action<ExecutionStatusMessage>(OnValidateStatus));
        _validate.Subscribe(new Action<object, int, string>(RaiseExecutionStatusChange));

        _checkInput.Subscribe(new Action<IAnalysisRequest>(_notificationRuleChecker.Publish));
        // Failure payloads of the two event hubs are attached with SubscribeSecond, separately
        // from their output handlers.
        _checkInput.SubscribeSecond(new Action<ValidationErrorCollection>(OnCheckInputFailure));
        _checkInput.Subscribe(new Action<ProcessingException>(OnCheckInputError));
        _checkInput.Subscribe(new Action<ExecutionStatusMessage>(OnCheckInputStatus));
        _checkInput.Subscribe(new Action<object, int, string>(RaiseExecutionStatusChange));

        _notificationRuleChecker.Subscribe(new Action<IAnalysisReport>(_computation.Publish));
        _notificationRuleChecker.SubscribeSecond(new Action<Notification>(OnNotificationFailure));
        _notificationRuleChecker.Subscribe(new Action<ProcessingException>(OnRuleCheckError));
        _notificationRuleChecker.Subscribe(new Action<ExecutionStatusMessage>(OnRuleCheckStatus));
        // The rule checker's string output is forwarded as the transmission-failed event.
        _notificationRuleChecker.Subscribe(new Action<string>(OnAnalysisReportComputeTransmissionFailed));
        _notificationRuleChecker.Subscribe(new Action<object, int, string>(RaiseExecutionStatusChange));

        _computation.Subscribe(new Action<ProcessingException>(OnComputationError));
        _computation.Subscribe(new Action<IAnalysisReport>(_computeTransmission.Publish));
        _computation.Subscribe(new Action<ExecutionStatusMessage>(OnComputationStatus));
        _computation.Subscribe(new Action<object, int, string>(RaiseExecutionStatusChange));

        _computeTransmission.Subscribe(new Action<ProcessingException>(OnComputeTransmissionError));
        _computeTransmission.Subscribe(new Action<IAnalysisReport>(_disposal.Publish));
        _computeTransmission.Subscribe(new Action<ExecutionStatusMessage>(OnComputeTransmissionStatus));
        _computeTransmission.Subscribe(new Action<object, int, string>(RaiseExecutionStatusChange));

        _disposal.Subscribe(new Action<ProcessingException>(OnDisposalError));
        _disposal.Subscribe(new Action<IAnalysisReport>(OnDisposalSuc));
        _disposal.Subscribe(new Action<ExecutionStatusMessage>(OnDisposalStatus));
        _disposal.Subscribe(new Action<object, int, string>(RaiseExecutionStatusChange));

        // The weights total 100 (2+2+82+10+2+2), so the sum of completed steps across stages reads
        // directly as an overall percentage. Rule checking carries most of the bar.
        _execNumberOfSteps.TryAdd(_validate, 2);
        _execNumberOfSteps.TryAdd(_checkInput, 2);
        _execNumberOfSteps.TryAdd(_notificationRuleChecker, 82);
        _execNumberOfSteps.TryAdd(_computation, 10);
        _execNumberOfSteps.TryAdd(_computeTransmission, 2);
        _execNumberOfSteps.TryAdd(_disposal, 2);

        // Every stage starts at zero so the sum is defined before any stage has reported.
        _currentSteps.TryAdd(_validate, 0);
        _currentSteps.TryAdd(_checkInput, 0);
        _currentSteps.TryAdd(_notificationRuleChecker, 0);
        _currentSteps.TryAdd(_computation, 0);
        _currentSteps.TryAdd(_computeTransmission, 0);
        _currentSteps.TryAdd(_disposal, 0);
    }


    /// <summary>
    /// Entry point of a run. Stamping the start time comes before publishing so the request already
    /// carries it when validation begins.
    /// </summary>
    public void Submit(IAnalysisRequest input) {
        input.SetStartTime();

        lock(_lock) {
            foreach(var stage in _currentSteps.Keys)
                _currentSteps[stage] = 0;
        }
        
        _validate.Publish(input);
    }

    public string GetSessionId() {
        return _configuration;
    }

    #region Methods
    /// <summary>
    /// Keyed by the stage instance itself. A progress report counts only if its sender is the same
    /// object reference registered in the constructor.
    /// </summary>
    private readonly ConcurrentDictionary<object, int> _execNumberOfSteps = new ConcurrentDictionary<object, int>();

    private readonly ConcurrentDictionary<object, int> _currentSteps = new ConcurrentDictionary<object, int>();

    private object _lock = new object();

    /// <summary>
    /// Converts one stage's raw percentage into weighted steps and raises the overall total. For
    /// example, the rule checker at 50% yields (int)(82 × 0.5) = 41. With validation and input
    /// check at 100% (2 each), the total raised is 45.
    /// </summary>
    private void RaiseExecutionStatusChange(object sender, int number, string description) {
        int sum;

        // The compare-and-set of a stage's steps runs under the lock so two concurrent reports for
        // one stage cannot interleave between read and write.
        lock(_lock) {
            // From an unregistered sender nothing is stored, but the current total is still raised
            // with that sender's description.
            if(_execNumberOfSteps.ContainsKey(sender)) {
                // The cast truncates, so computation at 55% gives (int)(10 × 0.55) = 5 steps, not
                // 6.
                var intnum = (int)(_execNumberOfSteps[sender] * (number / 100.0));

                // A stage's steps only grow, so a lower later percentage leaves the bar where it
                // was instead of moving it back.
                if(intnum >= _currentSteps[sender])
                    _currentSteps[sender] = intnum;
            }
        }


        sum = _currentSteps.Values.Sum();

        // Messages are raised only while the total is at most 100. A stage reporting over 100% can
        // push the stored sum past that, and later reports stay silent while it does.
        if(sum <= 100) {
            string desc = description;

            // A null or empty description falls back to a generic running message.
            if(string.IsNullOrEmpty(description))
                desc = "The analysis process is executing.";

            ExecutionStatus.Raise(new ExecutionStatusMessage("OBNOZO.Process.Start", desc, sum));
        }
    }
    #endregion Methods

    #region IReportEvents Members

    /// <summary>
    /// The events are private. Subscribers attach only through the overloads below, and the
    /// handler's delegate type picks which event they join.
    /// </summary>
    private event Action<IAnalysisReport> AnalysisReportComputeTransmissionCompleted;
    private event Action<ValidationErrorCollection> AnalysisRequestValidationFailed;
    private event Action<ProcessingException> Error;
    private event Action<Notification> AnalysisRequestNotificationFailed;
    private event Action<ExecutionStatusMessage> ExecutionStatus;
    private event Action<string> AnalysisReportComputationTransmissionFailed;

    /// <summary>
    /// Completion of the whole run, raised only from the disposal stage's success path.
    /// </summary>
    public void Subscribe(Action<IAnalysisReport> handler) {
        AnalysisReportComputeTransmissionCompleted += handler;
    }

    public void Unsubscribe(Action<IAnalysisReport> handler) {
        AnalysisReportComputeTransmissionCompleted -= handler;
    }

    /// <summary>
    /// Input-check failures carry a ValidationErrorCollection rather than an exception.
    /// </summary>
    public void Subscribe(Action<ValidationErrorCollection> handler) {
        AnalysisRequestValidationFailed += handler;
    }

    public void Unsubscribe(Action<ValidationErrorCollection> handler) {
        AnalysisRequestValidationFailed -= handler;
    }

    /// <summary>
    /// Every stage's ProcessingException lands on this one event, so a subscriber cannot tell from
    /// the event alone which stage failed.
    /// </summary>
    public void Subscribe(Action<ProcessingException> handler) {
        Error += handler;
    }

    public void Unsubscribe(Action<ProcessingException> handler) {
        Error -= handler;
    }

    public void Subscribe(Action<Notification> handler) {
        AnalysisRequestNotificationFailed += handler;
    }

    public void Unsubscribe(Action<Notification> handler) {
        AnalysisRequestNotificationFailed -= handler;
    }

    /// <summary>
    /// Receives both the stages' own status messages and the weighted totals built in
    /// RaiseExecutionStatusChange.
    /// </summary>
    public void Subscribe(Action<ExecutionStatusMessage> handler) {
        ExecutionStatus += handler;
    }

    public void Unsubscribe(Action<ExecutionStatusMessage> handler) {
        ExecutionStatus -= handler;
    }

    public void Subscribe(Action<string> handler) {
        AnalysisReportComputationTransmissionFailed += handler;
    }

    public void Unsubscribe(Action<string> handler) {
        AnalysisReportComputationTransmissionFailed -= handler;
    }

    //Event handlers
    private void OnValidateError(ProcessingException op) {
        Error.Raise(op);
    }

    private void OnValidateStatus(ExecutionStatusMessage op) {
        ExecutionStatus.Raise(op);
    }

    private void OnCheckInputFailure(ValidationErrorCollection op) {
        AnalysisRequestValidationFailed.Raise(op);
    }

    private void OnCheckInputError(ProcessingException op) {
        Error.Raise(op);
    }

    private void OnCheckInputStatus(ExecutionStatusMessage op) {
        ExecutionStatus.Raise(op);
    }

    private void OnNotificationFailure(Notification op) {
        AnalysisRequestNotificationFailed.Raise(op);
    }

    private void OnRuleCheckError(ProcessingException op) {
        Error.Raise(op);
    }

    private void OnRuleCheckStatus(ExecutionStatusMessage op) {
        ExecutionStatus.Raise(op);
    }

    private void OnAnalysisReportComputeTransmissionFailed(string error) {
        // Uses a null-conditional invoke, so with no subscriber the string is dropped.
        AnalysisReportComputationTransmissionFailed?.Invoke(error);
    }

    private void OnComputationError(ProcessingException op) {
        Error.Raise(op);
    }

    private void OnComputationStatus(ExecutionStatusMessage op) {
        ExecutionStatus.Raise(op);
    }

    private void OnComputeTransmissionError(ProcessingException op) {
        Error.Raise(op);
    }

    private void OnComputeTransmissionStatus(ExecutionStatusMessage op) {
        ExecutionStatus.Raise(op);
    }

    private void OnDisposalError(ProcessingException op) {
        Error.Raise(op);
    }

    private void OnDisposalStatus(ExecutionStatusMessage op) {
        ExecutionStatus.Raise(op);
    }

    /// <summary>
    /// Reports 100% unconditionally before signalling completion, whatever the weighted sum has
    /// reached, so subscribers see a full bar before the report arrives.
    /// </summary>
    private void OnDisposalSuc(IAnalysisReport op) {
        ExecutionStatus.Raise(new ExecutionStatusMessage("OBNOZO.Process.Start", "The analysis process has been successfully completed.", 100));

        AnalysisReportComputeTransmissionCompleted.Raise(op);
    }
    #endregion
}
