/*
 * A call, or with IsConstructor a new expression (NUglify's CallExpression). Its children are the
 * callee and the argument list.
 */
using Syntax = NUglify.JavaScript.Syntax;

namespace OBNOZO.Sdk.JavaScript.AjaxMin
{
	public class CallNode : AstNode
	{
		private readonly Syntax.CallExpression node;

		internal CallNode(Syntax.CallExpression node, JavaScriptFile scriptFile)
			: base(node, scriptFile)
		{
			this.node = node;
		}

		public AstNode Function {
			get { return ScriptFile.GetNode(node.Function); }
		}

		public bool IsConstructor {
			get { return node.IsConstructor; }
		}
	}
}
