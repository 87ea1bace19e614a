/*
 * Empty subclass; it inherits all behaviour from SimpleCfgInstruction.
 */
using System.Xml.Serialization;

namespace OBNOZO.Sdk.Model.Extensions.ControlFlowGraph.CfgNodes
{
	public class CfgFixedStatement : SimpleCfgInstruction
	{
		
	}
}
