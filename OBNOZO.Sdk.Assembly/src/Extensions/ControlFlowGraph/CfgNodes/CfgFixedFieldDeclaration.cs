/*
 * Adds nothing beyond the base; only the type marks these instructions.
 */
using System.Xml.Serialization;

namespace OBNOZO.Sdk.Model.Extensions.ControlFlowGraph.CfgNodes
{
	public class CfgFixedFieldDeclaration : SimpleCfgInstruction
	{
		
	}
}
