/*
 * Declares no members; its type is its only difference from the base.
 */
using System.Xml.Serialization;

namespace OBNOZO.Sdk.Model.Extensions.ControlFlowGraph.CfgNodes
{
	public class CfgExternAliasDeclaration : SimpleCfgInstruction
	{
		
	}
}
