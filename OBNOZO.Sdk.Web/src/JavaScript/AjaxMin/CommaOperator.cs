/*
 * A comma expression, such as (a, b) (NUglify's CommaExpression, a kind of binary expression).
 */
using Syntax = NUglify.JavaScript.Syntax;

namespace OBNOZO.Sdk.JavaScript.AjaxMin
{
	public class CommaOperator : BinaryOperator
	{
		internal CommaOperator(Syntax.CommaExpression node, JavaScriptFile scriptFile)
			: base(node, scriptFile)
		{
		}
	}
}
