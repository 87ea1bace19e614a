/*
 * Adds nothing to SimpleCfgInstruction; the type alone marks these instructions.
 */
using System.Xml.Serialization;

namespace OBNOZO.Sdk.Model.Extensions.ControlFlowGraph.CfgNodes
{
	public class CfgAnonymousTypeCreateExpression : SimpleCfgInstruction
	{
		
	}
}
