/*
 * One case or default clause of a switch; its last child is the clause's statement block (NUglify's SwitchCase).
 */
using Syntax = NUglify.JavaScript.Syntax;

namespace OBNOZO.Sdk.JavaScript.AjaxMin
{
	public class SwitchCase : AstNode
	{
		internal SwitchCase(Syntax.AstNode node, JavaScriptFile scriptFile)
			: base(node, scriptFile)
		{
		}
	}
}
