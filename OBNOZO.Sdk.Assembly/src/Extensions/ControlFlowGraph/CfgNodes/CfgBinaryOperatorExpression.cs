/*
 * Adds public, serialized fields for an operator kind and the left and right operand text.
 */
using System.Xml.Serialization;
using static OBNOZO.Sdk.Assembly.Constants.Seltabex;

namespace OBNOZO.Sdk.Model.Extensions.ControlFlowGraph.CfgNodes
{
	public class CfgBinaryOperatorExpression : SimpleCfgInstruction
	{
		public BinaryOperatorType Operator;
		public string Left;
		public string Right;

		/// <summary>
		/// Left and Right are compared only when set on other, so a null on that side matches
		/// anything.
		/// </summary>
		public override bool Equals(SimpleCfgInstruction other)
		{
			var o = other as CfgBinaryOperatorExpression;
			if (o == null) return false;
			var result = base.Equals(other);
			if (o.Left != null)
				result &= (o.Left == Left);
			if (o.Right != null)
				result &= (o.Right == Right);
			result &= (o.Operator == Operator);
			return result;
		}
	}
}
