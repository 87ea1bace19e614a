/*
 * An expression with two operands, assignments included (NUglify's BinaryExpression). OperatorContext
 * is the operator's place in the source; its Code is the operator as written.
 */
using NUglify.JavaScript;
using Syntax = NUglify.JavaScript.Syntax;

namespace OBNOZO.Sdk.JavaScript.AjaxMin
{
	public class BinaryOperator : AstNode
	{
		private readonly Syntax.BinaryExpression node;

		internal BinaryOperator(Syntax.BinaryExpression node, JavaScriptFile scriptFile)
			: base(node, scriptFile)
		{
			this.node = node;
		}

		public JSToken OperatorToken {
			get { return Map<JSToken>(node.OperatorToken); }
		}

		public SourceContext OperatorContext {
			get { return node.OperatorContext; }
		}
	}
}
