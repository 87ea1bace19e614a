/*
 * Adds nothing beyond SimpleCfgInstruction; only the type tells it apart.
 */
using System.Xml.Serialization;

namespace OBNOZO.Sdk.Model.Extensions.ControlFlowGraph.CfgNodes
{
	public class CfgBaseReferenceExpression : SimpleCfgInstruction
	{
		
	}
}
