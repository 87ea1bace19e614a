/*
 * A labelled statement (NUglify's LabeledStatement).
 */
using Syntax = NUglify.JavaScript.Syntax;

namespace OBNOZO.Sdk.JavaScript.AjaxMin
{
	/// <summary>
	/// Only the AstNode members are offered; Create chooses this class for every NUglify
	/// LabeledStatement node.
	/// </summary>
	public class LabeledStatement : AstNode
	{
		internal LabeledStatement(Syntax.AstNode node, JavaScriptFile scriptFile)
			: base(node, scriptFile)
		{
		}
	}
}
