/*
 * Ordered list of a graph's blocks, with no members of its own.
 */
using System.Collections.Generic;

namespace OBNOZO.Sdk.Model.Extensions.ControlFlowGraph
{
    public class FlowBlocks<T> : List<FlowBlock<T>>
    {
    }
}
