/*
 * Fans one source value out to four separate handler lists, like TripleEventSource does to three.
 * Each selector projects the source into its own argument type, and Finish passes each projection
 * to the matching handlers, first to fourth.
 */
using System;
using System.Threading;
using OBNOZO.Sdk.Utilities;

internal sealed class MultipleExecutionProgresser<T0, T1, T2, T3, T4>
{
    /// <summary>
    /// The selectors are set once in the constructor and checked non-null. The four handler lists
    /// start null and grow only through the Subscribe methods.
    /// </summary>
    private readonly Func<T0, T1> firstSelector;
    private readonly Func<T0, T2> secondSelector;
    private readonly Func<T0, T3> thirdSelector;
    private readonly Func<T0, T4> fourthSelector;
    private Action<T1> firstHandlers;
    private Action<T2> secondHandlers;
    private Action<T3> thirdHandlers;
    private Action<T4> fourthHandlers;

    internal MultipleExecutionProgresser(Func<T0, T1> firstSelector, Func<T0, T2> secondSelector, Func<T0, T3> thirdSelector, Func<T0, T4> fourthSelector)
    {
        Contract.RequiresArgumentNonNull(() => firstSelector, firstSelector);
        Contract.RequiresArgumentNonNull(() => secondSelector, secondSelector);
        Contract.RequiresArgumentNonNull(() => thirdSelector, thirdSelector);
        Contract.RequiresArgumentNonNull(() => fourthSelector, fourthSelector);

        this.firstSelector = firstSelector;
        this.secondSelector = secondSelector;
        this.thirdSelector = thirdSelector;
        this.fourthSelector = fourthSelector;
    }

    internal void SubscribeFirst(Action<T1> handler)
    {
        AddHandler(ref firstHandlers, handler);
    }

    internal void SubscribeSecond(Action<T2> handler)
    {
        AddHandler(ref secondHandlers, handler);
    }

    internal void SubscribeThird(Action<T3> handler)
    {
        AddHandler(ref thirdHandlers, handler);
    }

    internal void SubscribeFourth(Action<T4> handler)
    {
        AddHandler(ref fourthHandlers, handler);
    }

    internal void Finish(T0 source)
    {
        // Each selector runs while its argument is built, even when its list has no subscribers.
        // The lists are raised in order, first to fourth, so an exception thrown here stops the
        // later lines from running.
        EventExtensions.Raise<T1>(firstHandlers, firstSelector(source));
        EventExtensions.Raise<T2>(secondHandlers, secondSelector(source));
        EventExtensions.Raise<T3>(thirdHandlers, thirdSelector(source));
        EventExtensions.Raise<T4>(fourthHandlers, fourthSelector(source));
    }

    /// <summary>
    /// Appends without a lock: it combines the last-read list with the handler and publishes the
    /// result only if the field still holds that list. Otherwise it retries with the newer value,
    /// so concurrent subscriptions are not lost.
    /// </summary>
    private static void AddHandler<T>(ref Action<T> handlers, Action<T> handler)
    {
        Action<T> current = handlers;
        Action<T> previous;
        do
        {
            previous = current;
            Action<T> updated = (Action<T>)Delegate.Combine(previous, handler);
            // CompareExchange returns the field's prior value; when that equals previous, the
            // write took place and the loop ends.
            current = Interlocked.CompareExchange(ref handlers, updated, previous);
        }
        while (!ReferenceEquals(current, previous));
    }
}
