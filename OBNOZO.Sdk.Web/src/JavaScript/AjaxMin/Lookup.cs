/*
 * A reference to a name, such as a variable or function (NUglify's LookupExpression).
 */
using Syntax = NUglify.JavaScript.Syntax;

namespace OBNOZO.Sdk.JavaScript.AjaxMin
{
	public class Lookup : AstNode
	{
		private readonly Syntax.LookupExpression node;

		internal Lookup(Syntax.LookupExpression node, JavaScriptFile scriptFile)
			: base(node, scriptFile)
		{
			this.node = node;
		}

		public string Name {
			get { return node.Name; }
		}
	}
}
