/*
 * What the script rules put into a notification for a node: the node's source text as the
 * message context, and the suppressions that apply to it (those of its file).
 */
using System;
using OBNOZO.Sdk.JavaScript.AjaxMin;
using OBNOZO.Sdk.Visitor;

namespace OBNOZO.Sdk.JavaScript
{
	public static class RuleResourceHelper
	{
		/// <summary>
		/// The first line of the node's source text, trimmed; for example "function f(a, b) {" for a whole function.
		/// </summary>
		public static string GetNotificationContext(this AstNode node)
		{
			return node.Context.Code.Split(new[] { "\r\n", "\n" }, StringSplitOptions.None)[0].Trim();
		}

		public static SuppressMessageInfo GetSuppressMessageInfo(this AstNode node)
		{
			return node.ScriptFile.GetSuppressMessageInfo();
		}
	}
}
