/*
 * No members of its own; it inherits everything from SimpleCfgInstruction.
 */
using System.Xml.Serialization;

namespace OBNOZO.Sdk.Model.Extensions.ControlFlowGraph.CfgNodes
{
	public class CfgBreakStatement : SimpleCfgInstruction
	{
	}
}
