/*
 * Publish/subscribe contract in which handlers register for each message kind and Publish sends a
 * T0 message. T0 is only accepted and T1 only delivered, which allows the in and out variance.
 */
using System;
using OBNOZO.Engine.Ebc;

internal interface IStatusChannel<in T0, out T1>
{
    void Subscribe(Action<ExecutionStatusMessage> handler);
    void Unsubscribe(Action<ExecutionStatusMessage> handler);
    void Subscribe(Action<ProcessingException> handler);
    void Unsubscribe(Action<ProcessingException> handler);
    void Subscribe(Action<T1> handler);
    void Unsubscribe(Action<T1> handler);
    void Subscribe(Action<object, int, string> handler);
    void Unsubscribe(Action<object, int, string> handler);
    void Publish(T0 message);
}
