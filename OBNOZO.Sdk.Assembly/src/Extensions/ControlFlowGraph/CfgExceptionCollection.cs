using System;
using System.Collections.Generic;

namespace OBNOZO.Sdk.Model.Extensions.ControlFlowGraph
{
    /// <summary>
    ///  Exception list in Control Flow Graph
    /// </summary>
    public class CfgExceptionCollection : List<CfgException>
    { }
}
