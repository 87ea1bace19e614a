/*
 * Base for jobs with two result channels, as IEventHub describes them: the item (TOut) that goes
 * on to the next stage and a second result (TSecond), such as validation errors or the
 * notifications found while the job runs. Failures, status messages, progress and the item come
 * from AnalysisNotifierBase; this class adds the second result and plain text messages.
 */
using System;
using OBNOZO.Engine.Ebc;
using OBNOZO.Sdk.Utilities;

internal abstract class EventSourceBase<TIn, TOut, TSecond> : AnalysisNotifierBase<TIn, TOut>, IEventHub<TIn, TOut, TSecond>
    where TIn : class
    where TOut : class
{
    private event Action<TSecond> ResultCompleted;

    private event Action<string> MessageSent;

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

    protected void RaisePayload(ProcessingException failure)
    {
        this.RaiseFailure(failure);
    }

    protected void RaiseMessage(string message)
    {
        this.MessageSent.Raise(message);
    }

    protected void RaiseItem(TOut item)
    {
        base.RaiseResult(item);
    }

    protected void RaiseResult(TSecond result)
    {
        this.ResultCompleted.Raise(result);
    }
}
