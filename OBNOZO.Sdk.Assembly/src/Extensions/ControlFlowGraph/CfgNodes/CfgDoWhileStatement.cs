/*
 * Member-less subclass; its type alone distinguishes these instructions.
 */
using System.Xml.Serialization;

namespace OBNOZO.Sdk.Model.Extensions.ControlFlowGraph.CfgNodes
{
	public class CfgDoWhileStatement : SimpleCfgInstruction
	{
		
	}
}
