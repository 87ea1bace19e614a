/*
 * A list of nodes, such as the arguments of a call or the parameters of a function (NUglify's AstNodeList).
 */
using Syntax = NUglify.JavaScript.Syntax;

namespace OBNOZO.Sdk.JavaScript.AjaxMin
{
	public class AstNodeList : AstNode
	{
		internal AstNodeList(Syntax.AstNode node, JavaScriptFile scriptFile)
			: base(node, scriptFile)
		{
		}
	}
}
