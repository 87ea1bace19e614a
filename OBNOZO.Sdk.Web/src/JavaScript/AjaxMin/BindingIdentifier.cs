/*
 * A declared name: of a variable, a parameter or a function (NUglify's BindingIdentifier).
 */
using Syntax = NUglify.JavaScript.Syntax;

namespace OBNOZO.Sdk.JavaScript.AjaxMin
{
	public class BindingIdentifier : AstNode
	{
		private readonly Syntax.BindingIdentifier node;

		internal BindingIdentifier(Syntax.BindingIdentifier node, JavaScriptFile scriptFile)
			: base(node, scriptFile)
		{
			this.node = node;
		}

		public string Name {
			get { return node.Name; }
		}
	}
}
