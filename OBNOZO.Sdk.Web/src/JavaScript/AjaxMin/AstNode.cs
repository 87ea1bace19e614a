/*
 * A node of a parsed script as the script rules see it: a thin wrapper over one NUglify syntax
 * node, carrying the AjaxMin names the rules use. Create picks the wrapper class for a NUglify
 * node (most derived NUglify types first); nodes without an AjaxMin name stay plain AstNodes.
 * Parent, Children and LeftHandSide are looked up in the owning JavaScriptFile, so they return the
 * file's own wrappers. Context and ToString are NUglify's; the two enums are mapped by member name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NUglify.JavaScript;
using Syntax = NUglify.JavaScript.Syntax;

namespace OBNOZO.Sdk.JavaScript.AjaxMin
{
	public class AstNode
	{
		internal AstNode(Syntax.AstNode node, JavaScriptFile scriptFile)
		{
			this.Node = node;
			this.ScriptFile = scriptFile;
		}

		internal Syntax.AstNode Node { get; private set; }

		internal JavaScriptFile ScriptFile { get; private set; }

		public AstNode Parent {
			get { return ScriptFile.GetNode(Node.Parent); }
		}

		public IEnumerable<AstNode> Children {
			get { return Node.Children.Select(ScriptFile.GetNode); }
		}

		/// <summary>
		/// The node's place in the source; ToString gives its source text.
		/// </summary>
		public SourceContext Context {
			get { return Node.Context; }
		}

		public AstNode LeftHandSide {
			get { return ScriptFile.GetNode(Node.LeftHandSide); }
		}

		public OperatorPrecedence Precedence {
			get { return Map<OperatorPrecedence>(Node.Precedence); }
		}

		public ActivationObject EnclosingScope {
			get { return Node.EnclosingScope == null ? null : Node.EnclosingScope is Syntax.GlobalScope ? new GlobalScope() : new ActivationObject(); }
		}

		public override string ToString()
		{
			return Node.ToString();
		}

		/// <summary>
		/// The member whose name NUglify's enum gives to the value, or the default (None). Names
		/// are compared one by one because NUglify gives some values two names (Delete is also
		/// FirstOperator).
		/// </summary>
		internal static T Map<T>(Enum value) where T : struct
		{
			foreach (T member in Enum.GetValues(typeof(T)))
			{
				if (Enum.IsDefined(value.GetType(), member.ToString()) && Enum.Parse(value.GetType(), member.ToString()).Equals(value))
				{
					return member;
				}
			}
			return default(T);
		}

		internal static AstNode Create(Syntax.AstNode node, JavaScriptFile scriptFile)
		{
			switch (node)
			{
				case Syntax.CallExpression n: return new CallNode(n, scriptFile);
				case Syntax.CommaExpression n: return new CommaOperator(n, scriptFile);
				case Syntax.BinaryExpression n: return new BinaryOperator(n, scriptFile);
				case Syntax.UnaryExpression n: return new UnaryOperator(n, scriptFile);
				case Syntax.MemberExpression n: return new Member(n, scriptFile);
				case Syntax.LookupExpression n: return new Lookup(n, scriptFile);
				case Syntax.BlockStatement n: return new Block(n, scriptFile);
				case Syntax.ConstantWrapper n: return new ConstantWrapper(n, scriptFile);
				case Syntax.RegExpLiteral n: return new RegExpLiteral(n, scriptFile);
				case Syntax.BindingIdentifier n: return new BindingIdentifier(n, scriptFile);
				case Syntax.FunctionObject: return new FunctionObject(node, scriptFile);
				case Syntax.AstNodeList: return new AstNodeList(node, scriptFile);
				case Syntax.IfStatement: return new IfNode(node, scriptFile);
				case Syntax.ForStatement: return new ForNode(node, scriptFile);
				case Syntax.ForInStatement: return new ForIn(node, scriptFile);
				case Syntax.DoWhileStatement: return new DoWhile(node, scriptFile);
				case Syntax.WhileStatement: return new WhileNode(node, scriptFile);
				case Syntax.ReturnStatement: return new ReturnNode(node, scriptFile);
				case Syntax.ObjectLiteral: return new ObjectLiteral(node, scriptFile);
				case Syntax.GroupingOperator: return new GroupingOperator(node, scriptFile);
				case Syntax.SwitchStatement: return new Switch(node, scriptFile);
				case Syntax.SwitchCase: return new SwitchCase(node, scriptFile);
				case Syntax.LabeledStatement: return new LabeledStatement(node, scriptFile);
				case Syntax.VariableDeclaration: return new VariableDeclaration(node, scriptFile);
				default: return new AstNode(node, scriptFile);
			}
		}
	}
}
