/*
 * Fans one source value out to three separate handler lists. Each selector projects the source
 * into its own argument type, and RaiseAll passes each projection to the matching handlers.
 * Handlers are added and removed without locks through a compare-and-swap loop, so two threads
 * subscribing at once do not lose each other's handlers.
 */
using System;
using System.Threading;
using OBNOZO.Sdk.Utilities;

internal sealed class TripleEventSource<T0, T1, T2, T3>
{
    private readonly Func<T0, T1> firstSelector;
    private readonly Func<T0, T2> secondSelector;
    private readonly Func<T0, T3> thirdSelector;
    private Action<T1> firstHandlers;
    private Action<T2> secondHandlers;
    private Action<T3> thirdHandlers;

    internal TripleEventSource(Func<T0, T1> firstSelector, Func<T0, T2> secondSelector, Func<T0, T3> thirdSelector)
    {
        Contract.RequiresArgumentNonNull(() => firstSelector, firstSelector);
        Contract.RequiresArgumentNonNull(() => secondSelector, secondSelector);
        Contract.RequiresArgumentNonNull(() => thirdSelector, thirdSelector);

        this.firstSelector = firstSelector;
        this.secondSelector = secondSelector;
        this.thirdSelector = thirdSelector;
    }

    internal void AddFirstHandler(Action<T1> handler)
    {
        UpdateHandlers(ref firstHandlers, handler, true);
    }

    internal void RemoveFirstHandler(Action<T1> handler)
    {
        UpdateHandlers(ref firstHandlers, handler, false);
    }

    internal void AddSecondHandler(Action<T2> handler)
    {
        UpdateHandlers(ref secondHandlers, handler, true);
    }

    internal void RemoveSecondHandler(Action<T2> handler)
    {
        UpdateHandlers(ref secondHandlers, handler, false);
    }

    internal void AddThirdHandler(Action<T3> handler)
    {
        UpdateHandlers(ref thirdHandlers, handler, true);
    }

    internal void RemoveThirdHandler(Action<T3> handler)
    {
        UpdateHandlers(ref thirdHandlers, handler, false);
    }

    internal void RaiseAll(T0 source)
    {
        // All three selectors run on every call, in order, even when a list has no handlers. Each
        // list is read once here, so a handler added during the raise is first called on the next
        // raise.
        EventExtensions.Raise<T1>(firstHandlers, firstSelector(source));
        EventExtensions.Raise<T2>(secondHandlers, secondSelector(source));
        EventExtensions.Raise<T3>(thirdHandlers, thirdSelector(source));
    }

    private static void UpdateHandlers<T>(ref Action<T> handlers, Action<T> handler, bool add)
    {
        Action<T> current = handlers;
        Action<T> previous;
        do
        {
            previous = current;
            // Delegates are immutable, so Combine and Remove build a new list. Combine with null
            // returns the handler alone, and Remove returns null for the last handler and the
            // unchanged list for an absent one.
            Action<T> updated = add
                ? (Action<T>)Delegate.Combine(previous, handler)
                : (Action<T>)Delegate.Remove(previous, handler);
            // The swap succeeds only if no other thread replaced the list since it was read;
            // otherwise the loop retries with the newer list.
            current = Interlocked.CompareExchange(ref handlers, updated, previous);
        }
        while (!ReferenceEquals(current, previous));
    }
}
