/*
 * Empty subclass; its type alone separates it from SimpleCfgInstruction.
 */
using System.Xml.Serialization;

namespace OBNOZO.Sdk.Model.Extensions.ControlFlowGraph.CfgNodes
{
	public class CfgBlockStatement :SimpleCfgInstruction
	{
		
	}
}
