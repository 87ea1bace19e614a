/*
 * Filters lists of control-flow paths by whether they contain given instructions, comparing each
 * path element to a pattern with Equals. Every method builds and returns a new list and leaves the
 * input list unchanged. The single-instruction filters keep the input order. PathsWhichContainAll
 * joins per-instruction results end to end rather than intersecting them.
 */
using System.Collections.Generic;
using System.Linq;
using Mono.Cecil.Cil;

namespace OBNOZO.Sdk.Model.Extensions.ControlFlowGraph
{
    public static class PathCollectionExtensions
    {
        /// <summary>
        /// Returns paths which contain the provided instruction.
        /// </summary>
        /// <param name="paths"></param>
        /// <param name="pattern"></param>
        /// <returns></returns>
        public static List<SimpleCfgPath> PathsWhichContain(this List<SimpleCfgPath> paths, SimpleCfgInstruction pattern)
        {
            // A path is kept if any of its elements equals the pattern, so an empty path never
            // matches.
            return paths.Where(p => p.Any(pa => pa.Equals(pattern))).ToList();
        }


        /// <summary>
        /// Returns paths which contain any of the provided instructions, once per matching instruction.
        /// </summary>
        /// <param name="paths"></param>
        /// <param name="pattern"></param>
        /// <returns></returns>
        public static List<SimpleCfgPath> PathsWhichContainAll(this List<SimpleCfgPath> paths, SimpleCfgInstruction[] pattern)
        {
            var newList = new List<SimpleCfgPath>();

            // Runs from the last pattern entry to the first, each time appending every path that
            // contains that entry. With pattern [A, B], a path holding both appears twice, first
            // under B and then under A. An empty pattern gives an empty list.
            for (var i = pattern.Length-1; i >= 0; i--)
            {
                // AddRange enumerates the query at once, so the loop variable captured by the
                // lambda still holds this iteration's value.
                newList.AddRange(paths.Where(p => p.Any(pa => pa.Equals(pattern[i]))));
            }

            return newList;
        }


        /// <summary>
        /// Returns paths which contain any of the provided instructions.
        /// </summary>
        /// <param name="paths"></param>
        /// <param name="pattern"></param>
        /// <returns></returns>
        public static List<SimpleCfgPath> PathsWhichContainAny(this List<SimpleCfgPath> paths, SimpleCfgInstruction[] pattern)
        {
            var newList = new List<SimpleCfgPath>();
            var count = pattern.Length - 1;

            // ToList runs this filter immediately, so it uses the last pattern entry before count
            // is decremented.
            newList = paths.Where(p => p.Any(pa => pa.Equals(pattern[count]))).ToList();
            count--;

            while (count >= 0)
            {
                newList = paths.Where(p => newList.Contains(p) || p.Any(pa => pa.Equals(pattern[count]))).ToList();
                count--;
            }

            return newList;
        }


        /// <summary>
        /// Returns paths which do not contain the provided instruction.
        /// </summary>
        /// <param name="paths"></param>
        /// <param name="pattern"></param>
        /// <returns></returns>
        public static List<SimpleCfgPath> PathsWhichDoNotContain(this List<SimpleCfgPath> paths, SimpleCfgInstruction pattern)
        {
            // Keeps paths with no element equal to the pattern, so empty paths are always kept.
            return paths.Where(p => !p.Any(pa => pa.Equals(pattern))).ToList();
        }


        /// <summary>
        /// Returns paths which do not contain the provided instruction.
        /// </summary>
        /// <param name="paths"></param>
        /// <param name="pattern"></param>
        /// <returns></returns>
        public static List<SimpleCfgPath> PathsWhichDoNotContainAny(this List<SimpleCfgPath> paths, SimpleCfgInstruction[] pattern)
        {
            var newList = new List<SimpleCfgPath>();
            var count = pattern.Length - 1;

            // The first pass runs at once and drops paths that contain the last pattern entry.
            newList = paths.Where(p => !p.Any(pa => pa.Equals(pattern[count]))).ToList();
            count--;

            while (count >= 0)
            {
                newList = newList.Where(p => !p.Any(pa => pa.Equals(pattern[count]))).ToList();
                count--;
            }

            return newList;
        }

    }
}
