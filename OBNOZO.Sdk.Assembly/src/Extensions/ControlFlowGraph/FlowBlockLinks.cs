/*
 * Carries one node's linking data: flags that start false, successor nodes, and the node's
 * simplified instruction and arguments.
 */
using System.Collections.Generic;
using OBNOZO.Sdk.Model.Extensions.ControlFlowGraph.CfgNodes;

namespace OBNOZO.Sdk.Model.Extensions.ControlFlowGraph
{
    public class FlowBlockLinks<T>
    {
        public bool NewBlock = false;
        public bool IsCodeLine = false;
        public bool Return = false;
        public List<T> Successors = new List<T>();
        public SimpleCfgInstruction SimpleInstruction; 
        public List<SimpleCfgInstruction> Arguments { get; set; }
    }
}
