/*
 * A block of statements (NUglify's BlockStatement). ForceBraces is set when the block was written
 * with braces; the body of an if or loop written without them is a block without.
 */
using Syntax = NUglify.JavaScript.Syntax;

namespace OBNOZO.Sdk.JavaScript.AjaxMin
{
	public class Block : AstNode
	{
		private readonly Syntax.BlockStatement node;

		internal Block(Syntax.BlockStatement node, JavaScriptFile scriptFile)
			: base(node, scriptFile)
		{
			this.node = node;
		}

		public bool ForceBraces {
			get { return node.ForceBraces; }
		}
	}
}
