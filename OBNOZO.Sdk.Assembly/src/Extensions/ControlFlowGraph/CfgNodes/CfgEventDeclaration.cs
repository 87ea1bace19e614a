/*
 * No members beyond the base class; only the type distinguishes it.
 */
using System.Xml.Serialization;

namespace OBNOZO.Sdk.Model.Extensions.ControlFlowGraph.CfgNodes
{
	public class CfgEventDeclaration : SimpleCfgInstruction
	{
		
	}
}
