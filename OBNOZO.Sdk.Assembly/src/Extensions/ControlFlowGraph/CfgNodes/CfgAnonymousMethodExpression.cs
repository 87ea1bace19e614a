/*
 * Implements ICfgMethod and adds complexity, name, type and a list of invocation expressions to
 * the base instruction, all marked XmlIgnore so XmlSerializer leaves them out.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace OBNOZO.Sdk.Model.Extensions.ControlFlowGraph.CfgNodes
{
	public class CfgAnonymousMethodExpression :SimpleCfgInstruction, ICfgMethod
	{
		[XmlIgnore]
		public int CyclomaticComplexity { get; set; }

		[XmlIgnore]
		public string Name { get; set; }

		[XmlIgnore]
		public string Type { get; set; }

		[XmlIgnore]
		public List<CfgInvocationExpression> InvocationExpressions = new List<CfgInvocationExpression>();

		/// <summary>
		/// The base comparison must hold, and Name is checked only when the other side has one.
		/// </summary>
		public override bool Equals(SimpleCfgInstruction other)
		{
			var o = other as CfgAnonymousMethodExpression;
			if (o == null) return false;
			var result = base.Equals(other);
			if (o.Name != null)
				result &= (o.Name == Name);
			return result;
		}
	}
}
