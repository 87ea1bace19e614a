/*
 * Empty subclass of SimpleCfgInstruction; its type is its only distinguishing trait.
 */
using System.Xml.Serialization;

namespace OBNOZO.Sdk.Model.Extensions.ControlFlowGraph.CfgNodes
{
	public class CfgArraySpecifier :SimpleCfgInstruction
	{
		
	}
}
