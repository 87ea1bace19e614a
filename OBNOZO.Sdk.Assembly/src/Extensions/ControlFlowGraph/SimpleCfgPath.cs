/*
 * An ordered list of instructions forming one path, with an Id field that starts at -1; the list
 * constructor copies the given instructions in order.
 */
using System.Collections.Generic;

namespace OBNOZO.Sdk.Model.Extensions.ControlFlowGraph
{
    public class SimpleCfgPath : List<SimpleCfgInstruction>
    {
        public int Id = -1;
        public SimpleCfgPath()
        {
        }

        public SimpleCfgPath(List<SimpleCfgInstruction> instructionList)
        {
            foreach (var i in instructionList)
            {
                Add(i);
            }
        }
    }
}
