/*
 * Subclass of SimpleCfgInstruction that adds no members; only its type distinguishes it.
 */
using System.Xml.Serialization;

namespace OBNOZO.Sdk.Model.Extensions.ControlFlowGraph.CfgNodes
{
	public class CfgAccessor :SimpleCfgInstruction
	{
		
	}

}
