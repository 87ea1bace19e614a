/*
 * Adds name, declaring type, full name, operator text and left and right operand instructions, all
 * kept out of XML serialization, and matches them pattern-style in Equals.
 */
using System.Xml.Serialization;

namespace OBNOZO.Sdk.Model.Extensions.ControlFlowGraph.CfgNodes
{
	public class CfgAssignmentExpression : SimpleCfgInstruction
	{
		[XmlIgnore]
		public string Name { get; set; }

		[XmlIgnore]
		public string DeclaringType { get; set; }

		[XmlIgnore]
		public string FullName { get; set; }

		[XmlIgnore]
		public string Operator { get; set; }

		[XmlIgnore]
		public SimpleCfgInstruction Left { get; set; }

		[XmlIgnore]
		public SimpleCfgInstruction Right { get; set; }

		/// <summary>
		/// Each of these properties that is set on other must equal this instance's value, and null
		/// ones on other are skipped. An other with only Name "x" set matches any assignment named
		/// x whose base comparison holds.
		/// </summary>
		public override bool Equals(SimpleCfgInstruction other)
		{
			var o = other as CfgAssignmentExpression;
			if (o == null) return false;
			var result = base.Equals(other);
			if (o.Name != null)
				result &= (o.Name == Name);
			if (o.DeclaringType != null)
				result &= (o.DeclaringType == DeclaringType);
			if (o.FullName != null)
				result &= (o.FullName == FullName);
			if (o.Operator != null)
				result &= (o.Operator == Operator);
			if (o.Left != null)
				result &= (Left.Equals(o.Left));
			if (o.Right != null)
				result &= (Right.Equals(o.Right));
			return result;
		}
	}
}
