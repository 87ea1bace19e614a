/*
 * No members beyond SimpleCfgInstruction; only the type differs.
 */
using System.Xml.Serialization;

namespace OBNOZO.Sdk.Model.Extensions.ControlFlowGraph.CfgNodes
{
	public class CfgConditionalExpression : SimpleCfgInstruction
	{
		
	}
}
