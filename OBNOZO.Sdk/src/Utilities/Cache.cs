/*
 * A thread-safe memo: the indexer builds a missing entry once with the factory given to the
 * constructor and returns the stored value on every later lookup of the same key.
 */
using System;
using System.Collections.Concurrent;

namespace OBNOZO.Sdk.Utilities
{
    public class Cache<TKey, TValue>
    {
        private readonly ConcurrentDictionary<TKey, TValue> entries = new ConcurrentDictionary<TKey, TValue>();
        private readonly Func<TKey, TValue> factory;

        public Cache(Func<TKey, TValue> factory)
        {
            this.factory = factory;
        }

        public TValue this[TKey key]
        {
            get { return entries.GetOrAdd(key, factory); }
        }
    }
}
