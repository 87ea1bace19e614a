/*
 * Member-less subclass of SimpleCfgInstruction, identified purely by its type.
 */
using System.Xml.Serialization;

namespace OBNOZO.Sdk.Model.Extensions.ControlFlowGraph.CfgNodes
{
	public class CfgAttribute : SimpleCfgInstruction
	{
		
	}
}
