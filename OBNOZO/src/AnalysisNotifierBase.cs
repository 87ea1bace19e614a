/*
 * Base for jobs that report to subscribers through four private events: failures, final results,
 * status messages and percentage progress while running. Subclasses implement Publish and call the
 * protected Raise methods as they work; outside code can only attach or detach handlers through
 * the Subscribe and Unsubscribe overloads, which the compiler picks by the delegate type passed
 * in. A failure is announced twice, first as a status message and then on the failure event, so
 * listeners that only watch status also see it.
 */
using System;
using log4net;
using OBNOZO.Engine.Ebc;
using OBNOZO.Sdk.Utilities;

/// <summary>Base class for a job object capable of reporting status.</summary>
/// <typeparam name="T0">Type of the published object.</typeparam>
/// <typeparam name="T1">Type of the result object.</typeparam>
internal abstract class AnalysisNotifierBase<T0, T1> : IStatusChannel<T0, T1>
    where T0 : class
    where T1 : class
{
    #region Static Fields
    /// <summary>
    /// The log.
    /// </summary>
    protected static readonly ILog Logger = LogManager.GetLogger(EncodedStringLoader.DecryptString(2070541130));
    #endregion
    #region Events

    /// <summary>
    /// Occurs when a job fails.
    /// </summary>
    private event Action<ProcessingException> JobFailed;

    /// <summary>
    /// Occurs when a job provides a result.
    /// </summary>
    private event Action<T1> JobCompleted;

    /// <summary>
    /// Occurs when a job provides a status update.
    /// </summary>
    private event Action<ExecutionStatusMessage> JobProgressUpdate;

    /// <summary>
    /// Occurs when a running job provides a status update.
    /// </summary>
    private event Action<object, int, string> RunningJobProgressUpdate;

    #endregion

    #region Public Methods

    /// <summary>
    /// Publishes the specified object.
    /// </summary>
    /// <param name="input"> The object. </param>
    public abstract void Publish(T0 input);

    /// <summary>
    /// Subscribes to failures.
    /// </summary>
    /// <param name="handler"> The handler. </param>
    public void Subscribe(Action<ProcessingException> handler)
    {
        // The overloads differ only by delegate type, so a lambda argument needs an unambiguous
        // signature; adding the same handler twice makes it run twice, and each Unsubscribe
        // removes one copy.
        this.JobFailed += handler;
    }

    /// <summary>
    /// Unsubscribes from failures.
    /// </summary>
    /// <param name="handler"> The handler. </param>
    public void Unsubscribe(Action<ProcessingException> handler)
    {
        this.JobFailed -= handler;
    }

    /// <summary>
    /// Subscribes to results.
    /// </summary>
    /// <param name="handler"> The handler. </param>
    public void Subscribe(Action<T1> handler)
    {
        this.JobCompleted += handler;
    }

    /// <summary>
    /// Unsubscribes from results.
    /// </summary>
    /// <param name="handler"> The handler. </param>
    public void Unsubscribe(Action<T1> handler)
    {
        this.JobCompleted -= handler;
    }

    /// <summary>
    /// Subscribes to status updates.
    /// </summary>
    /// <param name="handler"> The handler. </param>
    public void Subscribe(Action<ExecutionStatusMessage> handler)
    {
        this.JobProgressUpdate += handler;
    }

    /// <summary>
    /// Unsubscribes from status updates.
    /// </summary>
    /// <param name="handler"> The handler. </param>
    public void Unsubscribe(Action<ExecutionStatusMessage> handler)
    {
        this.JobProgressUpdate -= handler;
    }

    /// <summary>
    /// Subscribes to running job progress updates.
    /// </summary>
    /// <param name="handler"> The handler. </param>
    public void Subscribe(Action<object, int, string> handler)
    {
        this.RunningJobProgressUpdate += handler;
    }

    /// <summary>
    /// Unsubscribes from running job progress updates.
    /// </summary>
    /// <param name="handler"> The handler. </param>
    public void Unsubscribe(Action<object, int, string> handler)
    {
        this.RunningJobProgressUpdate -= handler;
    }

    #endregion

    #region Methods

    /// <summary>
    /// Raises a <see cref="JobFailed"/> event.
    /// </summary>
    /// <param name="failure"> The failure. </param>
    protected void RaiseFailure(ProcessingException failure)
    {
        // A null failure is rejected before any handler runs, because failure.Message is read on
        // the next line.
        Contract.RequiresArgumentNonNull(() => failure, failure);
        // The status event fires first with the failure's message, so progress displays show it
        // before the failure handlers run.
        this.JobProgressUpdate.Raise(new ExecutionStatusMessage(EncodedStringLoader.DecryptString(2070535793), failure.Message));
        this.JobFailed.Raise(failure);
    }

    /// <summary>
    /// Raises a <see cref="JobProgressUpdate"/> event.
    /// </summary>
    /// <param name="status"> The status. </param>
    protected void RaiseStatus(ExecutionStatusMessage status)
    {
        Contract.RequiresArgumentNonNull(() => status, status);
        this.JobProgressUpdate.Raise(status);
    }

    /// <summary>
    /// Raises a <see cref="JobProgressUpdate"/> event.
    /// </summary>
    /// <param name="userMessage"> The user message. </param>
    protected void RaiseStatusText(string userMessage)
    {
        // Wraps plain text in a status message with a fixed caption and goes through RaiseStatus,
        // whose null check covers the message object only.
        this.RaiseStatus(new ExecutionStatusMessage(EncodedStringLoader.DecryptString(2070530029), userMessage));
    }

    /// <summary>
    /// Raises a <see cref="RunningJobProgressUpdate"/> event.
    /// </summary>
    /// <param name="source"> The source. </param>
    /// <param name="percentage"> The percentage. </param>
    /// <param name="statusMessage"> The status message. </param>
    protected void RaiseLog(object source, int percentage, string statusMessage)
    {
        // Nothing is raised when no handler is attached, and the percentage adjustment is skipped
        // as well.
        if (this.RunningJobProgressUpdate != null)
        {
            // Zero is sent as one, so a listener never receives 0; every other value, including
            // negatives or values above 100, passes through unchanged. Example: RaiseLog(x, 0,
            // "start") delivers 1.
            if (percentage == 0)
            {
                // There is no need of a percentage of 0.
                percentage = 1;
            }

            this.RunningJobProgressUpdate.Raise(source, percentage, statusMessage);
        }
    }

    /// <summary>
    /// Raises a <see cref="JobCompleted"/> event.
    /// </summary>
    /// <param name="obj"> The obj. </param>
    protected void RaiseResult(T1 obj)
    {
        // The result is passed on as given; unlike failures and status messages, a null result is
        // not rejected here.
        this.JobCompleted.Raise(obj);
    }

    #endregion
}
