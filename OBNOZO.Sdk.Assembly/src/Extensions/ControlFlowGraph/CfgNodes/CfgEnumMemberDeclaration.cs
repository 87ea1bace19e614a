/*
 * Adds no fields or methods to SimpleCfgInstruction; only its type differs.
 */
using System.Xml.Serialization;

namespace OBNOZO.Sdk.Model.Extensions.ControlFlowGraph.CfgNodes
{
	public class CfgEnumMemberDeclaration : SimpleCfgInstruction
	{
		
	}
}
