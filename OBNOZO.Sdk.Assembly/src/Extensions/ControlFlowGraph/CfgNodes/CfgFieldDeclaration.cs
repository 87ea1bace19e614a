/*
 * Member-less subclass of SimpleCfgInstruction, told apart only by type.
 */
using System.Xml.Serialization;

namespace OBNOZO.Sdk.Model.Extensions.ControlFlowGraph.CfgNodes
{
	public class CfgFieldDeclaration : SimpleCfgInstruction
	{
		
	}
}
