/*
 * Null-tolerant helpers over IEnumerable<T>: they treat a null sequence like an empty one and
 * supply fallback values instead of throwing, while the action or factory argument itself must
 * still be given.
 */
namespace OBNOZO.Sdk.Utilities
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Linq;

    public static class EnumerableExtensions
    {
        [DebuggerStepThrough]
        [DebuggerNonUserCode]
        public static void Each<TItem>(this IEnumerable<TItem> collection, Action<TItem> actionToPerformOnEachItem)
        {
            Contract.RequiresArgumentNonNull(() => actionToPerformOnEachItem, actionToPerformOnEachItem);

            if (collection == null)
                return;

            foreach (var item in collection)
                actionToPerformOnEachItem(item);
        }


        [DebuggerStepThrough]
        [DebuggerNonUserCode]
        public static TItem FirstOrDefault<TItem>(this IEnumerable<TItem> collection, Func<TItem> defaultValueFunc)
        {
            if (collection == null)
                return defaultValueFunc();

            foreach (var item in collection)
                return item;

            return defaultValueFunc();
        }


        [DebuggerStepThrough]
        [DebuggerNonUserCode]
        public static TItem FirstOrDefault<TItem>(this IEnumerable<TItem> collection, TItem defaultValue)
        {
            return collection.FirstOrDefault(() => defaultValue);
        }


        [DebuggerStepThrough]
        [DebuggerNonUserCode]
        public static TItem MaxOrDefault<TItem>(this IEnumerable<TItem> collection)
        {
            return collection == null || !collection.Any() ? default(TItem) : collection.Max();
        }


        [DebuggerStepThrough]
        [DebuggerNonUserCode]
        public static IEnumerable<TItem> OrDefault<TItem>(this IEnumerable<TItem> collection, Func<IEnumerable<TItem>> defaultValueFunc)
        {
            return collection == null ? defaultValueFunc() : collection;
        }


        [DebuggerStepThrough]
        [DebuggerNonUserCode]
        public static IEnumerable<TItem> OrEmptyCollection<TItem>(this IEnumerable<TItem> collection)
        {
            return collection.OrDefault(Enumerable.Empty<TItem>);
        }
    }
}
