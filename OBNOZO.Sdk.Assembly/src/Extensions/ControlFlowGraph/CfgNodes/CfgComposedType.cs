/*
 * Subclass that declares nothing; only its type sets it apart.
 */
using System.Xml.Serialization;

namespace OBNOZO.Sdk.Model.Extensions.ControlFlowGraph.CfgNodes
{
	public class CfgComposedType : SimpleCfgInstruction
	{
		
	}
}
