/*
 * Adds no members; all state and behaviour come from the base.
 */
using System.Xml.Serialization;

namespace OBNOZO.Sdk.Model.Extensions.ControlFlowGraph.CfgNodes
{
	public class CfgDestructorDeclaration :SimpleCfgInstruction
	{
		
	}
}
