/*
 * Base for jobs with two result channels, as IEventHub describes them: the item (TOut) that goes
 * on to the next stage and a second result (TSecond), such as validation errors or the
 * notifications found while the job runs. Like AnalysisNotifierBase it also carries failures,
 * status messages, percentage progress and plain text messages. Subclasses implement Publish and
 * call the protected Raise methods; a failure is announced as a status message first.
 */
using System;
using log4net;
using OBNOZO.Engine.Ebc;
using OBNOZO.Sdk.Utilities;

internal abstract class EventSourceBase<TIn, TOut, TSecond> : IEventHub<TIn, TOut, TSecond>
{
    #region Static Fields
    protected static readonly ILog Logger = LogManager.GetLogger(EncodedStringLoader.DecryptString(2070541130));
    #endregion
    #region Events

    private event Action<ProcessingException> JobFailed;

    private event Action<TOut> ItemCompleted;

    private event Action<TSecond> ResultCompleted;

    private event Action<string> MessageSent;

    private event Action<ExecutionStatusMessage> JobProgressUpdate;

    private event Action<object, int, string> RunningJobProgressUpdate;

    #endregion

    #region Public Methods

    public abstract void Publish(TIn input);

    public void Subscribe(Action<ProcessingException> handler)
    {
        this.JobFailed += handler;
    }

    public void Unsubscribe(Action<ProcessingException> handler)
    {
        this.JobFailed -= handler;
    }

    public void Subscribe(Action<TOut> handler)
    {
        this.ItemCompleted += handler;
    }

    public void Unsubscribe(Action<TOut> handler)
    {
        this.ItemCompleted -= handler;
    }

    public void SubscribeSecond(Action<TSecond> handler)
    {
        this.ResultCompleted += handler;
    }

    public void UnsubscribeSecond(Action<TSecond> handler)
    {
        this.ResultCompleted -= handler;
    }

    public void Subscribe(Action<string> handler)
    {
        this.MessageSent += handler;
    }

    public void Unsubscribe(Action<string> handler)
    {
        this.MessageSent -= handler;
    }

    public void Subscribe(Action<ExecutionStatusMessage> handler)
    {
        this.JobProgressUpdate += handler;
    }

    public void Unsubscribe(Action<ExecutionStatusMessage> handler)
    {
        this.JobProgressUpdate -= handler;
    }

    public void Subscribe(Action<object, int, string> handler)
    {
        this.RunningJobProgressUpdate += handler;
    }

    public void Unsubscribe(Action<object, int, string> handler)
    {
        this.RunningJobProgressUpdate -= handler;
    }

    #endregion

    #region Methods

    protected void RaisePayload(ProcessingException failure)
    {
        Contract.RequiresArgumentNonNull(() => failure, failure);
        this.JobProgressUpdate.Raise(new ExecutionStatusMessage(EncodedStringLoader.DecryptString(2070535793), failure.Message));
        this.JobFailed.Raise(failure);
    }

    protected void RaiseStatus(ExecutionStatusMessage status)
    {
        Contract.RequiresArgumentNonNull(() => status, status);
        this.JobProgressUpdate.Raise(status);
    }

    protected void RaiseMessage(string message)
    {
        this.MessageSent.Raise(message);
    }

    protected void RaiseLog(object source, int percentage, string statusMessage)
    {
        if (this.RunningJobProgressUpdate != null)
        {
            this.RunningJobProgressUpdate.Raise(this, percentage, statusMessage);
        }
    }

    protected void RaiseItem(TOut item)
    {
        this.ItemCompleted.Raise(item);
    }

    protected void RaiseResult(TSecond result)
    {
        this.ResultCompleted.Raise(result);
    }

    #endregion
}
