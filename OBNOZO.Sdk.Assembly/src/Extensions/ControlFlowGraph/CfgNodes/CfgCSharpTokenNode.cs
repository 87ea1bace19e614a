/*
 * No members of its own; everything comes from SimpleCfgInstruction.
 */
using System.Xml.Serialization;

namespace OBNOZO.Sdk.Model.Extensions.ControlFlowGraph.CfgNodes
{
	public class CfgCSharpTokenNode : SimpleCfgInstruction
	{
	}
}
