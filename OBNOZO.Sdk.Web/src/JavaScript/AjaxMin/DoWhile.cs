/*
 * A do-while loop (NUglify's DoWhileStatement).
 */
using Syntax = NUglify.JavaScript.Syntax;

namespace OBNOZO.Sdk.JavaScript.AjaxMin
{
	/// <summary>
	/// AstNode.Create builds it for NUglify DoWhileStatement nodes; it adds no members beyond
	/// AstNode.
	/// </summary>
	public class DoWhile : AstNode
	{
		internal DoWhile(Syntax.AstNode node, JavaScriptFile scriptFile)
			: base(node, scriptFile)
		{
		}
	}
}
