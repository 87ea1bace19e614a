/*
 * Base class for a control flow graph; a subclass fills the blocks, indexes and path matrix in
 * BeginInit, which the initializer calls on a worker thread. Path lookups translate between block
 * Ids and matrix columns, which differ by one.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using OBNOZO.Sdk.Model.Extensions.ControlFlowGraph.CfgNodes;

namespace OBNOZO.Sdk.Model.Extensions.ControlFlowGraph
{
    public abstract class ControlFlowGraph<T> : ISupportInitialize
    {
        public AstWalker<T> AstWalker;
        public ControlFlowGraphIndex<T> Index;
        public FlowBlocks<T> FlowBlocks = new FlowBlocks<T>();
        public Dictionary<int, FlowBlock<T>> FlowBlockIdIndex = new Dictionary<int, FlowBlock<T>>();
        public List<SimpleCfgInstruction> MethodDeclarations = new List<SimpleCfgInstruction>();
        public string Identifier = "";
        public FlowBlockPaths Paths;
        public abstract void BeginInit();
        public abstract void EndInit();
        public IEnumerable<int> GetPathsIdsForNode(int id)
        {
            // A node's block Id n is column n - 1, so block 5 gives column 4, and the returned
            // rows are the ids of the paths through that block. Throws NullReferenceException when
            // the node has no block.
            var blockId = Index.GetBlockForNodeId(id).Id;
            return Paths.GetValuesByColumn(blockId - 1);
        }

        public IEnumerable<SimpleCfgPath> GetCompletePaths(IEnumerable<int> pathIds)
        {
            var simpleCfgPaths = new List<SimpleCfgPath>();
            foreach (var row in pathIds)
            {
                var blockIdCollec = Paths.GetValuesByRow(row).ToList();
                var path = new SimpleCfgPath();
                foreach (var blockId in blockIdCollec)
                {
                    // Columns map back to blocks by adding one, so column 4 reads block 5. Each
                    // path joins its blocks' instructions in the order GetValuesByRow returns
                    // them.
                    var cfgBasicBlock = FlowBlockIdIndex[blockId + 1];
                    path.AddRange(cfgBasicBlock.SimpleInstructions);
                }
                simpleCfgPaths.Add(path);
            }
            return simpleCfgPaths;
        }

        public List<List<SimpleCfgInstruction>> FilterPaths(List<List<SimpleCfgInstruction>> paths, int[] filter = null)
        {
            var pathCount = paths.Count();
            while (pathCount > 0)
            {
                pathCount--;
                // Filters each path in place, keeping only instructions whose Id is in filter;
                // with a null filter the list is returned unchanged.
                if (filter != null)
                    paths[pathCount] = paths[pathCount].Where(n => filter.Contains(n.Id)).ToList();
            }
            return paths;
        }

        public override string ToString()
        {
            return Identifier;
        }
    }
}
