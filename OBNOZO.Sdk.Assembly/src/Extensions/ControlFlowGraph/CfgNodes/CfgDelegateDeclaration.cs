/*
 * Subclass of SimpleCfgInstruction with no added members at all.
 */
using System.Xml.Serialization;

namespace OBNOZO.Sdk.Model.Extensions.ControlFlowGraph.CfgNodes
{
	public class CfgDelegateDeclaration :SimpleCfgInstruction
	{
		
	}
}
