/*
 * A regular expression literal (NUglify's RegExpLiteral); Pattern is the text between the slashes.
 */
using Syntax = NUglify.JavaScript.Syntax;

namespace OBNOZO.Sdk.JavaScript.AjaxMin
{
	public class RegExpLiteral : AstNode
	{
		private readonly Syntax.RegExpLiteral node;

		internal RegExpLiteral(Syntax.RegExpLiteral node, JavaScriptFile scriptFile)
			: base(node, scriptFile)
		{
			this.node = node;
		}

		public string Pattern {
			get { return node.Pattern; }
		}
	}
}
