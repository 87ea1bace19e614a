/*
 * Empty subclass of SimpleCfgInstruction, told apart only by its type.
 */
using System.Xml.Serialization;

namespace OBNOZO.Sdk.Model.Extensions.ControlFlowGraph.CfgNodes
{
	public class CfgCheckedStatement : SimpleCfgInstruction
	{
		
	}
}
