/*
 * Declares nothing new; it inherits everything from SimpleCfgInstruction.
 */
using System.Xml.Serialization;

namespace OBNOZO.Sdk.Model.Extensions.ControlFlowGraph.CfgNodes
{
	public class CfgEmptyExpression : SimpleCfgInstruction
	{
		
	}
}
