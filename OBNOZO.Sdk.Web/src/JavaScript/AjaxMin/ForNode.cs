/*
 * A for loop (NUglify's ForStatement).
 */
using Syntax = NUglify.JavaScript.Syntax;

namespace OBNOZO.Sdk.JavaScript.AjaxMin
{
	public class ForNode : AstNode
	{
		internal ForNode(Syntax.AstNode node, JavaScriptFile scriptFile)
			: base(node, scriptFile)
		{
		}

		public AstNode Condition {
			// The cast holds because Create builds ForNode only for ForStatement; a null condition
			// gives null through GetNode.
			get { return ScriptFile.GetNode(((Syntax.ForStatement)Node).Condition); }
		}
	}
}
