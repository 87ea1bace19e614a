/*
 * Declares no members; it differs from SimpleCfgInstruction only by type.
 */
using System.Xml.Serialization;

namespace OBNOZO.Sdk.Model.Extensions.ControlFlowGraph.CfgNodes
{
	public class CfgAttributeSection : SimpleCfgInstruction
	{
		
	}
}
