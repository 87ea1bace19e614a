/*
 * Base list for control-flow walkers over nodes of type T, holding the graph index, flow blocks
 * and id counters they share. Walkers record which nodes should flow to which, and LinkBlocks
 * turns those pairs into edges between the blocks the index holds for them.
 */
using System.Collections.Generic;
using System;

namespace OBNOZO.Sdk.Model.Extensions.ControlFlowGraph
{
    public abstract class AstWalker<T> : List<T>
    {
        public ControlFlowGraphIndex<T> ControlFlowGraphIndex = new ControlFlowGraphIndex<T>();
        public List<SimpleCfgInstruction> MethodDeclarations = new List<SimpleCfgInstruction>();
        private FlowBlocks<T> _flowBlocks = new FlowBlocks<T>();
        public FlowBlocks<T> FlowBlocks
        {
            get { return _flowBlocks; }
            internal set { _flowBlocks = value; }
        }
        private int _flowBlockid;
        private readonly object _flowBlockIdLock = new object();

        /// <summary>
        /// Increments before returning, under a lock, so ids start at 1 and no two callers get the
        /// same one.
        /// </summary>
        internal int BlockId
        {
            get
            {
                lock (_flowBlockIdLock)
                {
                    _flowBlockid++;
                    return _flowBlockid;
                }
            }
        }
        private int _nodeid;
        private readonly object _nodeIdLock = new object();
        internal int NodeId
        {
            get
            {
                lock (_nodeIdLock)
                {
                    _nodeid++;
                    return _nodeid;
                }
            }
        }
        internal List<Type> JumpTypes = new List<Type>();

        protected AstWalker()
        {
        }

        /// <summary>
        /// For each source node and its destination nodes, looks up both blocks and adds the edge
        /// in both directions. A destination with no block is skipped, and so are all destinations
        /// when the source has none.
        /// </summary>
        internal void LinkBlocks(List<Tuple<T, List<T>>> nodesUnlinked)
        {
            foreach (var unlinked in nodesUnlinked)
            {
                var sourceNode = ControlFlowGraphIndex.GetBlockForNode(unlinked.Item1);
                if (sourceNode != null)
                {
                    foreach (var destNode in unlinked.Item2)
                    {
                        var destBlock = ControlFlowGraphIndex.GetBlockForNode(destNode);
                        if (destBlock != null)
                        {
                            sourceNode.Successors.Add(destBlock);
                            destBlock.Ancestors.Add(sourceNode);
                        }
                    }

                }
            }
        }
    }
}
