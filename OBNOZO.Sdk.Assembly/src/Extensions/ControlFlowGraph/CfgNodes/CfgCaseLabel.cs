/*
 * Adds no fields or methods; only the type distinguishes these instructions.
 */
using System.Xml.Serialization;

namespace OBNOZO.Sdk.Model.Extensions.ControlFlowGraph.CfgNodes
{
	public class CfgCaseLabel : SimpleCfgInstruction
	{
	}
}
