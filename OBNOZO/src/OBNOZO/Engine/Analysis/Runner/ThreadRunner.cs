/*
 * Runs a set of visitors concurrently. RunChunked sorts them by metadata name, ChunkBy splits them
 * into consecutive groups, and each group runs as its own task through Executor with the given
 * function. The tasks share the finalResults list, which RunChunked resets at the start and copies
 * once every task has ended, so overlapping calls on one instance would share and reset it.
 */
namespace OBNOZO.Engine.Analysis.Runner
{
    #region

    using OBNOZO.Sdk;
    using OBNOZO.Sdk.Engine;

    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;

    #endregion

    /// <summary>
    ///   The thread runner class.
    /// </summary>
    public partial class ThreadRunner
    {
        #region Constants and Fields

        /// <summary>
        ///   The final results.
        /// </summary>
        private List<ExecutionSummary> finalResults;

        /// <summary>
        ///   The strings.
        /// </summary>
        private List<double> strings = new List<double>();

        #endregion

        #region Public Methods

        /// <summary>
        /// The run async.
        /// </summary>
        public void RunAsync()
        {
        }

        /// <summary>
        /// The chunk by.
        /// </summary>
        /// <param name="source">
        /// The source.
        /// </param>
        /// <param name="chunkSize">
        /// The chunk size.
        /// </param>
        /// <returns>
        /// The <see cref="IEnumerable"/>.
        /// </returns>
        public IEnumerable<IEnumerable<IVisitor>> ChunkBy(IEnumerable<IVisitor> source, int chunkSize)
        {
            // Groups items by index divided by chunkSize and keeps their order; for example, 7
            // items with chunkSize 3 give groups of 3, 3 and 1. Empty input gives no groups.
            return source
                .Select((x, i) => new { Index = i, Value = x })
                .GroupBy(x => x.Index / chunkSize)
                .Select(x => x.Select(v => v.Value));
        }

        #endregion

        #region Methods

        /// <summary>
        /// Runs the visitors in parallel chunks.
        /// </summary>
        /// <param name="allVisitors">
        /// All visitors.
        /// </param>
        /// <param name="func">
        /// The func.
        /// </param>
        /// <returns>
        /// The <see cref="List"/>.
        /// </returns>
        internal List<ExecutionSummary> RunChunked(
            IEnumerable<IVisitor> allVisitors,
            Func<IVisitor, IEnumerable<ExecutionSummary>> func)
        {
            this.finalResults = new List<ExecutionSummary>();

            IVisitor[] visitors;

            // Here chunkSize is the target number of chunks. For example, 4 processors give 12,
            // and 30 visitors then give ceil(30/12) = 3 per chunk, so 10 chunks. With no visitors
            // the size is 0, but ChunkBy has nothing to divide and yields no chunks.
            var chunkSize = Environment.ProcessorCount * 3;
            visitors = allVisitors as IVisitor[] ?? allVisitors.ToArray();
            var localchunkSize = (int)Math.Ceiling((double)visitors.Count() / chunkSize);

            var divider = this.ChunkBy(visitors.OrderBy(k => k.GetVisitorMetadata().Name), localchunkSize);

            var arrays = divider as IEnumerable<IVisitor>[] ?? divider.ToArray();
            // WaitAll blocks until every chunk task ends, and rethrows task failures as an
            // AggregateException.
            Task.WaitAll(
                arrays.Select(item => new TaskFactory().StartNew(() => this.Executor(item, func))).ToArray());

            return this.finalResults.ToList();
        }

        /// <summary>
        /// Runs the function for each visitor of one chunk and adds the summaries to the shared
        /// results under a lock.
        /// </summary>
        private void Executor(IEnumerable<IVisitor> chunk, Func<IVisitor, IEnumerable<ExecutionSummary>> func)
        {
            foreach (var visitor in chunk)
            {
                var summaries = func(visitor).ToList();
                lock (this.finalResults)
                {
                    this.finalResults.AddRange(summaries);
                }
            }
        }

        #endregion
    }
}
