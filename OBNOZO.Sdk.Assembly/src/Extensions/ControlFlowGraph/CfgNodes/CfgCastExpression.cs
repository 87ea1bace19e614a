/*
 * Subclass of SimpleCfgInstruction with no members beyond the base type.
 */
using System.Xml.Serialization;

namespace OBNOZO.Sdk.Model.Extensions.ControlFlowGraph.CfgNodes
{
	public class CfgCastExpression :SimpleCfgInstruction
	{
		
	}
}
