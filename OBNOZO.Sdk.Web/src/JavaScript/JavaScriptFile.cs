/*
 * The model of one script file. The constructor parses the source twice with NUglify: once as
 * written, which gives the syntax tree, and once with NUglify's scope analysis (no tree changes
 * allowed), whose numbered errors and warnings are collected in Errors and whose tree is dropped.
 * An empty file gives the NoSource error and a parser failure the ApplicationError. Every NUglify
 * node gets one wrapper node, built up front in document order, so the wrappers reached through
 * Parent, Children and the other node members are the ones AstAsEnumerable yields.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using NUglify;
using NUglify.JavaScript;
using OBNOZO.Sdk.JavaScript.AjaxMin;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Utilities;
using Syntax = NUglify.JavaScript.Syntax;

namespace OBNOZO.Sdk.JavaScript
{
	/// <summary>
	/// A parsed script file.
	/// </summary>
	public class JavaScriptFile : InternalJSFile, IModel
	{
		private readonly Dictionary<Syntax.AstNode, AstNode> nodes = new Dictionary<Syntax.AstNode, AstNode>();
		private readonly List<AstNode> nodesInOrder = new List<AstNode>();

		public JavaScriptFile(IChildItem parent, string sourceFilePath)
			: base(parent, sourceFilePath)
		{
			this.Errors = new List<UglifyError>();
			try
			{
				string source = this.FileContent;
				if (string.IsNullOrWhiteSpace(source))
				{
					AddError(JSError.NoSource, string.Empty);
					return;
				}
				AddNodes(new JSParser().Parse(source, new CodeSettings { MinifyCode = false }));
				var parser = new JSParser();
				parser.CompilerError += (sender, e) => this.Errors.Add(e.Error);
				parser.Parse(source, new CodeSettings { KillSwitch = -1 });
			}
			catch (Exception ex)
			{
				AddError(JSError.ApplicationError, ex.Message);
			}
		}

		/// <summary>
		/// The errors and warnings NUglify reported for the file, with their numbers and positions.
		/// </summary>
		[XmlIgnore()]
		[DoNotIterateAttribute()]
		public List<UglifyError> Errors { get; private set; }

		/// <summary>
		/// All nodes of the syntax tree, each parent before its children.
		/// </summary>
		[XmlIgnore()]
		[DoNotIterateAttribute()]
		public IEnumerable<AstNode> AstAsEnumerable {
			get { return nodesInOrder; }
		}

		/// <summary>
		/// The file's summary placed at the node's start (line and one-based column).
		/// </summary>
		public ElementSummary GetSummaryWithLineNumbers(AstNode node)
		{
			ElementSummary es = this.GetSummary(null, false);
			es.SetLineNumbers(node.Context.StartLineNumber, node.Context.StartColumn + 1, node.Context.EndLineNumber, node.Context.EndColumn + 1);
			return es;
		}

		internal AstNode GetNode(Syntax.AstNode node)
		{
			AstNode wrapper;
			if (node == null)
			{
				return null;
			}
			return nodes.TryGetValue(node, out wrapper) ? wrapper : AstNode.Create(node, this);
		}

		private void AddNodes(Syntax.AstNode node)
		{
			var wrapper = AstNode.Create(node, this);
			nodes[node] = wrapper;
			nodesInOrder.Add(wrapper);
			foreach (var child in node.Children)
			{
				AddNodes(child);
			}
		}

		private void AddError(JSError error, string detail)
		{
			this.Errors.Add(new UglifyError {
				ErrorNumber = (int)error,
				Message = (SourceContext.GetErrorString(error) + " " + detail).Trim(),
				IsError = true,
				StartLine = 1,
				StartColumn = 1,
				EndLine = 1,
				EndColumn = 1
			});
		}
	}
}
