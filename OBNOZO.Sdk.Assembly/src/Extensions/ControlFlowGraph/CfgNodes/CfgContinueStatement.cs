/*
 * Member-less subclass, distinguished from SimpleCfgInstruction only by its type.
 */
using System.Xml.Serialization;

namespace OBNOZO.Sdk.Model.Extensions.ControlFlowGraph.CfgNodes
{
	public class CfgContinueStatement : SimpleCfgInstruction
	{
		
	}
}
