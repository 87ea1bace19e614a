/*
 * An expression with one operand, such as !a, typeof a, delete a or i++ (NUglify's UnaryExpression).
 */
using Syntax = NUglify.JavaScript.Syntax;

namespace OBNOZO.Sdk.JavaScript.AjaxMin
{
	public class UnaryOperator : AstNode
	{
		private readonly Syntax.UnaryExpression node;

		internal UnaryOperator(Syntax.UnaryExpression node, JavaScriptFile scriptFile)
			: base(node, scriptFile)
		{
			this.node = node;
		}

		public JSToken OperatorToken {
			get { return Map<JSToken>(node.OperatorToken); }
		}
	}
}
