/*
 * Adds one public, serialized Initializer field holding an array-initializer instruction.
 */
using System.Xml.Serialization;

namespace OBNOZO.Sdk.Model.Extensions.ControlFlowGraph.CfgNodes
{
	public class CfgArrayCreateExpression : SimpleCfgInstruction
	{
		public CfgArrayInitializerExpression Initializer;
	}
}
