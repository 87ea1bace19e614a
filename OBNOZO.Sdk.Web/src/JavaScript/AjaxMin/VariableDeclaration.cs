/*
 * One declared name with its initializer in a var, let or const statement (NUglify's VariableDeclaration).
 */
using Syntax = NUglify.JavaScript.Syntax;

namespace OBNOZO.Sdk.JavaScript.AjaxMin
{
	public class VariableDeclaration : AstNode
	{
		internal VariableDeclaration(Syntax.AstNode node, JavaScriptFile scriptFile)
			: base(node, scriptFile)
		{
		}
	}
}
