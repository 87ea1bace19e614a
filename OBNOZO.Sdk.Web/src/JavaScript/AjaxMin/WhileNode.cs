/*
 * A while loop (NUglify's WhileStatement).
 */
using Syntax = NUglify.JavaScript.Syntax;

namespace OBNOZO.Sdk.JavaScript.AjaxMin
{
	public class WhileNode : AstNode
	{
		/// <summary>
		/// The constructor takes the base syntax type; Create alone decides which NUglify nodes get
		/// it.
		/// </summary>
		internal WhileNode(Syntax.AstNode node, JavaScriptFile scriptFile)
			: base(node, scriptFile)
		{
		}
	}
}
