/*
 * A function declaration or expression (NUglify's FunctionObject).
 */
using Syntax = NUglify.JavaScript.Syntax;

namespace OBNOZO.Sdk.JavaScript.AjaxMin
{
	public class FunctionObject : AstNode
	{
		internal FunctionObject(Syntax.AstNode node, JavaScriptFile scriptFile)
			: base(node, scriptFile)
		{
		}
	}
}
