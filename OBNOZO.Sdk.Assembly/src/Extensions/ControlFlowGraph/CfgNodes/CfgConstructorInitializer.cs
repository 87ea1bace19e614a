/*
 * Adds nothing to SimpleCfgInstruction; only the type marks it out.
 */
using System.Xml.Serialization;

namespace OBNOZO.Sdk.Model.Extensions.ControlFlowGraph.CfgNodes
{
	public class CfgConstructorInitializer :SimpleCfgInstruction
	{
		
	}
}
