/*
 * Invokes delegates only when a handler is attached, so callers can raise optional callbacks such
 * as ObjectIterator.OnLogMessage without null checks.
 */
namespace OBNOZO.Sdk.Utilities
{
    using System;
    using System.Diagnostics;

    public static class EventExtensions
    {
        [DebuggerStepThrough]
        [DebuggerNonUserCode]
        public static void Raise<TEventArg1, TEventArg2, TEventArg3>(this Action<TEventArg1, TEventArg2, TEventArg3> handler, TEventArg1 arg1, TEventArg2 arg2, TEventArg3 arg3)
        {
            if (handler != null)
                handler(arg1, arg2, arg3);
        }


        [DebuggerStepThrough]
        [DebuggerNonUserCode]
        public static void Raise<TEventArg1, TEventArg2>(this Action<TEventArg1, TEventArg2> handler, TEventArg1 arg1, TEventArg2 arg2)
        {
            if (handler != null)
                handler(arg1, arg2);
        }


        [DebuggerStepThrough]
        [DebuggerNonUserCode]
        public static void Raise<TEventArgs>(this Action<TEventArgs> handler, TEventArgs args)
        {
            Contract.RequiresArgumentNonNull(() => args, args);
            if (handler != null)
                handler(args);
        }


        [DebuggerStepThrough]
        [DebuggerNonUserCode]
        public static void Raise<TEventArgs>(this EventHandler<TEventArgs> handler, object owner, TEventArgs args) where TEventArgs : EventArgs
        {
            Contract.RequiresArgumentNonNull(() => owner, owner);
            Contract.RequiresArgumentNonNull(() => args, args);

            if (handler != null)
                handler(owner, args);
        }
    }
}
