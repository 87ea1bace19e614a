/*
 * Member-less subclass whose only distinguishing trait is its type.
 */
using System.Xml.Serialization;

namespace OBNOZO.Sdk.Model.Extensions.ControlFlowGraph.CfgNodes
{
	public class CfgCatchClause : SimpleCfgInstruction
	{
		
	}
}
