/*
 * No members of its own; only the type sets it apart.
 */
using System.Xml.Serialization;

namespace OBNOZO.Sdk.Model.Extensions.ControlFlowGraph.CfgNodes
{
	public class CfgDocumentationReference : SimpleCfgInstruction
	{
	}
}
