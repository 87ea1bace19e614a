/*
 * Holds a list of element instructions, kept out of XML output, and compares instances by element
 * containment.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace OBNOZO.Sdk.Model.Extensions.ControlFlowGraph.CfgNodes
{
	public class CfgArrayInitializerExpression : SimpleCfgInstruction
	{
		[XmlIgnore]
		public List<SimpleCfgInstruction> Elements = new List<SimpleCfgInstruction>();

		/// <summary>
		/// True when the base comparison holds and each element of other equals some element here.
		/// Order and count are ignored, so an other with [b] matches this [a, b, c].
		/// </summary>
		public override bool Equals(SimpleCfgInstruction other)
		{
			var o = other as CfgArrayInitializerExpression;
			if (o == null) return false;
			var result = base.Equals(other);
			if(o.Elements!=null)
				foreach (var element in o.Elements)
				{
					result &= (Elements.Any(i => i.Equals(element)));
				}
			return result;
		}
	}
}
