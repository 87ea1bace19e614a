/*
 * Empty subclass, differing from SimpleCfgInstruction only by its type.
 */
using System.Xml.Serialization;

namespace OBNOZO.Sdk.Model.Extensions.ControlFlowGraph.CfgNodes
{
	public class CfgDirectionExpression : SimpleCfgInstruction
	{
		
	}
}
