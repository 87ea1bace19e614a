/*
 * Empty subclass; all data and equality come from SimpleCfgInstruction.
 */
using System.Xml.Serialization;

namespace OBNOZO.Sdk.Model.Extensions.ControlFlowGraph.CfgNodes
{
	public class CfgExpressionStatement : SimpleCfgInstruction
	{
		
	}
}
