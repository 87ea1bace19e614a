/*
 * Adds no members of its own; only the type differs from SimpleCfgInstruction.
 */
using System.Xml.Serialization;

namespace OBNOZO.Sdk.Model.Extensions.ControlFlowGraph.CfgNodes
{
	public class CfgAsExpression : SimpleCfgInstruction
	{
	}
}
