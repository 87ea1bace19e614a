/*
 * Extension methods that return a sequence in random order by sorting each element on a random
 * key.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using OBNOZO.Sdk;
using OBNOZO.Engine.Tillstand;
using OBNOZO.Engine.Analysis;

namespace OBNOZO.Engine
{
    public static class EnumerableExtensions
    {
        /// <summary>
        /// Each call creates a new clock-seeded Random, so calls made in quick succession can give
        /// the same order; the overload taking a Random lets callers share one instance.
        /// </summary>
        public static IEnumerable<T> Shuffle<T>(this IEnumerable<T> source)
        {
            Random random = new Random();
            return Shuffle(source, random);
        }

        /// <summary>
        /// Returns a collection which is ordered randomly.
        /// </summary>
        public static IEnumerable<T> Shuffle<T>(this IEnumerable<T> source, Random rng)
        {
            // To allow us to bail early (and more importantly at a time when
            // arguments can be validated), we want to perform some of the work
            // in a separate method.
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }

            if (rng == null)
            {
                throw new ArgumentNullException("rng");
            }
            return ShuffleImpl(source, rng);
        }

        private static IEnumerable<T> ShuffleImpl<T>(this IEnumerable<T> source, Random rng)
        {
            // The ordering is deferred: rng.Next runs during enumeration, so each enumeration
            // gives a new order, and the whole source is read before the first element is
            // returned.
            return source.OrderBy(_ => rng.Next());
        }
    }
}
