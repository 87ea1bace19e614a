/*
 * A literal value: string, number, boolean or null (NUglify's ConstantWrapper).
 */
using Syntax = NUglify.JavaScript.Syntax;

namespace OBNOZO.Sdk.JavaScript.AjaxMin
{
	public class ConstantWrapper : AstNode
	{
		private readonly Syntax.ConstantWrapper node;

		internal ConstantWrapper(Syntax.ConstantWrapper node, JavaScriptFile scriptFile)
			: base(node, scriptFile)
		{
			this.node = node;
		}

		public object Value {
			get { return node.Value; }
		}

		public bool IsStringLiteral {
			get { return node.IsStringLiteral; }
		}
	}
}
