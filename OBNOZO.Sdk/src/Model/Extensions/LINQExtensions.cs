/*
 * Adds three lazy sequence helpers: appending values, dropping items whose key was already seen,
 * and treating a null sequence as empty.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Runtime.CompilerServices;

namespace OBNOZO.Sdk.Model.Extensions
{
   public static class LINQExtensions
   {
      /// <summary>
      /// Returns an IEnumerable which enumerates this instance and the values given 
      /// as tail as one single sequence
      /// </summary>
      /// <typeparam name="T">Item type </typeparam>
      /// <param name="source">Source sequence</param>
      /// <param name="tail">Values to append</param>
      /// <returns>This sequence, followed by the specified values</returns>
      public static IEnumerable<T> Append<T>(this IEnumerable<T> source, params T[] tail)
      {
         // Concat defers its work, so the source is read only when the result is enumerated. A
         // null source throws at this call, however.
         return source.Concat(tail);
      }

      /// <summary>
      /// Returns an IEnumerable<TSource></TSource> which represents the distinct
      /// elements within the current enumeration, differenced by a given key
      /// selector
      /// </summary>
      /// <typeparam name="TSource">The enumeration type</typeparam>
      /// <typeparam name="TKey">The type of the key used to determine distinctness</typeparam>
      /// <param name="source">The current enumeration</param>
      /// <param name="keySelector">The selector used to determine the key to differ the items by</param>
      /// <returns></returns>
      [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
      [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1")]
      public static IEnumerable<TSource> DistinctBy<TSource, TKey>(this IEnumerable<TSource> source, Func<TSource, TKey> keySelector)
      {
         // Because this is an iterator, a fresh key set is created on each enumeration, and a null
         // source throws only once enumeration starts. The first element per key is kept, so keys
         // 1, 2, 1, 3 yield the items with keys 1, 2 and 3. Keys use the default equality
         // comparer.
         var uniqueKeys = new HashSet<TKey>();
         // ReSharper disable once LoopCanBeConvertedToQuery
         foreach (var element in source)
         {
            if (uniqueKeys.Add(keySelector(element)))
            {
               yield return element;
            }
         }
      }



      [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "object"), 
      SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "Enum")]
      [MethodImpl(MethodImplOptions.NoInlining)]
      // ReSharper disable once InconsistentNaming
      public static IEnumerable<T> Enum<T>(this IEnumerable<T> input)
      {
         // Null input yields an empty sequence instead of throwing, and elements pass through
         // lazily and in order.
         if (input != null)
         {
            foreach (var curEntry in input)
            {
               yield return curEntry;
            }
         }
      }
   }
}
