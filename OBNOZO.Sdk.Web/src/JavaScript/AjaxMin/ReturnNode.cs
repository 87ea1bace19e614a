/*
 * A return statement (NUglify's ReturnStatement).
 */
using Syntax = NUglify.JavaScript.Syntax;

namespace OBNOZO.Sdk.JavaScript.AjaxMin
{
	public class ReturnNode : AstNode
	{
		/// <summary>
		/// Unlike the typed wrappers, it keeps no own field; all access goes through AstNode.Node.
		/// </summary>
		internal ReturnNode(Syntax.AstNode node, JavaScriptFile scriptFile)
			: base(node, scriptFile)
		{
		}
	}
}
