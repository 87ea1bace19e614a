/*
 * Empty subclass whose only trait is its type.
 */
using System.Xml.Serialization;

namespace OBNOZO.Sdk.Model.Extensions.ControlFlowGraph.CfgNodes
{
	public class CfgEmptyStatement : SimpleCfgInstruction
	{
		
	}
}
