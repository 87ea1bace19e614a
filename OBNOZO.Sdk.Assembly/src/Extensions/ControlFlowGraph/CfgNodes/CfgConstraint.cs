/*
 * Empty subclass; all state and equality come from SimpleCfgInstruction.
 */
using System.Xml.Serialization;

namespace OBNOZO.Sdk.Model.Extensions.ControlFlowGraph.CfgNodes
{
	public class CfgConstraint : SimpleCfgInstruction
	{

	}
}
