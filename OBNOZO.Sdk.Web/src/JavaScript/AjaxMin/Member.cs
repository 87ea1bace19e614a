/*
 * A property access by name, such as a.b (NUglify's MemberExpression). Its child is the object.
 */
using Syntax = NUglify.JavaScript.Syntax;

namespace OBNOZO.Sdk.JavaScript.AjaxMin
{
	public class Member : AstNode
	{
		private readonly Syntax.MemberExpression node;

		internal Member(Syntax.MemberExpression node, JavaScriptFile scriptFile)
			: base(node, scriptFile)
		{
			this.node = node;
		}

		public string Name {
			get { return node.Name; }
		}
	}
}
