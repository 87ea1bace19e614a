/*
 * A parenthesised expression (NUglify's GroupingOperator).
 */
using Syntax = NUglify.JavaScript.Syntax;

namespace OBNOZO.Sdk.JavaScript.AjaxMin
{
	/// <summary>
	/// Create picks it for NUglify GroupingOperator nodes; it adds no members beyond those of
	/// AstNode.
	/// </summary>
	public class GroupingOperator : AstNode
	{
		internal GroupingOperator(Syntax.AstNode node, JavaScriptFile scriptFile)
			: base(node, scriptFile)
		{
		}
	}
}
