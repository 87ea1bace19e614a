/*
 * A switch statement (NUglify's SwitchStatement).
 */
using Syntax = NUglify.JavaScript.Syntax;

namespace OBNOZO.Sdk.JavaScript.AjaxMin
{
	/// <summary>
	/// Created through AstNode.Create for SwitchStatement nodes; the wrapper adds no members beyond
	/// AstNode's.
	/// </summary>
	public class Switch : AstNode
	{
		internal Switch(Syntax.AstNode node, JavaScriptFile scriptFile)
			: base(node, scriptFile)
		{
		}
	}
}
