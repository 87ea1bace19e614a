/*
 * Adds no members; it inherits all state and behaviour from the base.
 */
using System.Xml.Serialization;

namespace OBNOZO.Sdk.Model.Extensions.ControlFlowGraph.CfgNodes
{
	public class CfgComment : SimpleCfgInstruction
	{
		
	}
}
