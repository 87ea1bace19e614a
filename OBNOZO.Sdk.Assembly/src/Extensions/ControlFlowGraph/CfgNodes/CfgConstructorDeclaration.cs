/*
 * Declares no members; only its type distinguishes it from the base.
 */
using System.Xml.Serialization;

namespace OBNOZO.Sdk.Model.Extensions.ControlFlowGraph.CfgNodes
{
	public class CfgConstructorDeclaration : SimpleCfgInstruction
	{
		
	}
}
