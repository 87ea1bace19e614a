/*
 * Empty subclass; its type is the only thing it adds.
 */
using System.Xml.Serialization;

namespace OBNOZO.Sdk.Model.Extensions.ControlFlowGraph.CfgNodes
{
	public class CfgCustomEventDeclaration : SimpleCfgInstruction
	{
	}
}
