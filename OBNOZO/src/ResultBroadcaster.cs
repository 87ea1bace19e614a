/*
 * Collects three inputs, set in any order, and once all three slots are filled combines them with
 * the constructor's function and raises the result to every registered handler. The slots are then
 * replaced by an empty set, so each further result needs all three inputs set again; setting one
 * slot twice before that just overwrites its earlier value.
 */
using System;
using System.Threading;
using OBNOZO.Sdk.Utilities;

internal sealed class ResultBroadcaster<T0, T1, T2, T3>
{
    private readonly Func<T0, T1, T2, T3> func;

    private SlotArray arguments;

    private Action<T3> action;

    internal ResultBroadcaster(Func<T0, T1, T2, T3> eventHandler)
    {
        Contract.RequiresArgumentNonNull(() => eventHandler, eventHandler);
        this.clean();
        func = eventHandler;
    }

    /// <summary>
    /// Compare-and-swap loop: if another thread changed the handler list between the read and the
    /// swap, the combine is retried on the new list, so no concurrent add or remove is lost.
    /// </summary>
    internal void AddHandler(Action<T3> eventHandler)
    {
        Action<T3> oldHandler = action;
        Action<T3> comparand;
        do
        {
            comparand = oldHandler;
            Action<T3> newValue = (Action<T3>)Action<T3>.Combine(comparand, eventHandler);
            oldHandler = Interlocked.CompareExchange(ref action, newValue, comparand);
        }
        while (oldHandler != comparand);
    }

    internal void RemoveHandler(Action<T3> eventHandler)
    {
        Action<T3> oldHandler = action;
        Action<T3> comparand;
        do
        {
            comparand = oldHandler;
            Action<T3> newValue = (Action<T3>)Action<T3>.Remove(comparand, eventHandler);
            oldHandler = Interlocked.CompareExchange(ref action, newValue, comparand);
        }
        while (oldHandler != comparand);
    }

    internal void SetThirdInput(T2 value)
    {
        this.arguments[2] = value;
        this.tryRaise();
    }

    internal void SetSecondInput(T1 value)
    {
        this.arguments[1] = value;
        this.tryRaise();
    }

    internal void SetFirstInput(T0 value)
    {
        this.arguments[0] = value;
        this.tryRaise();
    }

    private void tryRaise()
    {
        if (this.arguments.IsFull())
        {
            this.action.Raise(this.func((T0)this.arguments[0], (T1)this.arguments[1], (T2)this.arguments[2]));
            this.clean();
        }
    }

    private void clean()
    {
        arguments = new SlotArray(3);
    }
}
