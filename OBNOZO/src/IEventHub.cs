/*
 * Declares a hub that takes TInput messages through Publish and lets handlers subscribe and
 * unsubscribe separately for status messages, processing exceptions, strings, TFirst, TSecond and
 * (object, int, string) callbacks. TSecond uses its own method names, which keeps its handlers
 * apart from TFirst ones even when both type arguments are the same type.
 */
using System;
using OBNOZO.Engine.Ebc;

internal interface IEventHub<in TInput, out TFirst, out TSecond>
{
    void Subscribe(Action<ExecutionStatusMessage> handler);
    void Unsubscribe(Action<ExecutionStatusMessage> handler);
    void Subscribe(Action<ProcessingException> handler);
    void Unsubscribe(Action<ProcessingException> handler);
    void Subscribe(Action<string> handler);
    void Unsubscribe(Action<string> handler);
    void Subscribe(Action<TFirst> handler);
    void Unsubscribe(Action<TFirst> handler);
    void SubscribeSecond(Action<TSecond> handler);
    void UnsubscribeSecond(Action<TSecond> handler);
    void Subscribe(Action<object, int, string> handler);
    void Unsubscribe(Action<object, int, string> handler);
    void Publish(TInput message);
}
