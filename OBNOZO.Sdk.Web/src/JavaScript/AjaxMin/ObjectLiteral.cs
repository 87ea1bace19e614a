/*
 * An object literal (NUglify's ObjectLiteral).
 */
using Syntax = NUglify.JavaScript.Syntax;

namespace OBNOZO.Sdk.JavaScript.AjaxMin
{
	public class ObjectLiteral : AstNode
	{
		/// <summary>
		/// Created by AstNode.Create for each ObjectLiteral; it takes the untyped node and keeps no
		/// field.
		/// </summary>
		internal ObjectLiteral(Syntax.AstNode node, JavaScriptFile scriptFile)
			: base(node, scriptFile)
		{
		}
	}
}
