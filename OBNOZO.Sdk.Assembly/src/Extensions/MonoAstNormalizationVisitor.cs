using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;

using ICSharpCode.Decompiler.Ast;

using ICSharpCode.Decompiler.CSharp.Syntax;

namespace OBNOZO.Sdk.Model.Extensions
{
    public class MonoAstNormalizationVisitor : DepthFirstAstVisitor
    {
        /// <summary>
        /// Last entered method, constructor, property or accessor. It is never reset on leaving,
        /// and GetVarNames searches its descendants for names already taken.
        /// </summary>
        private EntityDeclaration currentVariableScope;

        private int _variableId;
        /// <summary>
        /// Returns the current counter and then increments it, so successive reads yield 0, 1, 2
        /// and so on.
        /// </summary>
        private int VariableId
        {
            get { return _variableId++; }
        }
        /// <summary>
        /// Field names collected by VisitTypeDeclaration. The list is never cleared, so names from
        /// every type visited so far stay reserved for GetNewVarName.
        /// </summary>
        List<string> globalVariableNames = new List<string>();

        public MonoAstNormalizationVisitor()
            : base() { }

        public override void VisitBlockStatement(BlockStatement blockStatement)
        {
            // A block with no children gets a single comment node as its only child before its
            // children are visited.
            if(!blockStatement.Children.Any())
            {
                blockStatement.AddChild(new Comment(" Empty Block"), Roles.Comment);
            }
            base.VisitBlockStatement(blockStatement);
        }

        public override void VisitMethodDeclaration(MethodDeclaration methodDeclaration)
        {
            currentVariableScope = methodDeclaration;
            base.VisitMethodDeclaration(methodDeclaration);
        }
        public override void VisitConstructorDeclaration(ConstructorDeclaration constructorDeclaration)
        {
            currentVariableScope = constructorDeclaration;
            base.VisitConstructorDeclaration(constructorDeclaration);
        }
        public override void VisitPropertyDeclaration(PropertyDeclaration propertyDeclaration)
        {
            currentVariableScope = propertyDeclaration;
            base.VisitPropertyDeclaration(propertyDeclaration);
        }
        public override void VisitAccessor(Accessor accessor)
        {
            currentVariableScope = accessor;
            base.VisitAccessor(accessor);
        }

        public override void VisitTypeDeclaration(TypeDeclaration typeDeclaration)
        {
            // The variable initializers of every field declared directly in the type are
            // collected, wherever the field is placed among the members.
            var variableInitializers = typeDeclaration.Members.OfType<FieldDeclaration>().SelectMany(f => f.Variables);

            if(variableInitializers.Any())
            {
                foreach (var item in variableInitializers)
                {
                    globalVariableNames.Add(item.Name);
                }
            }

            
            base.VisitTypeDeclaration(typeDeclaration);
        }

        public override void VisitInvocationExpression(InvocationExpression invocationExpression)
        {
            if (invocationExpression == null || invocationExpression.IsNull)
                return;

            // A parent that is a call means this call is an argument of another call or the
            // expression being called, for example the g() in f(g()).
            if (invocationExpression.Parent is InvocationExpression)
            {
                // Null means there is no statement inside a block to insert before, and the call
                // is left where it is.
                var insertionPoint = FindPlaceForNewVariable(invocationExpression);

                if (insertionPoint != null)
                {
                    var type = new SimpleType("var");
                    var varName = GetNewVarName(type, invocationExpression);

                    var newIdNode = new IdentifierExpression(varName);

                    // Annotations are copied before ReplaceWith, so the identifier carries the
                    // call's type information.
                    CopyAnnotations(invocationExpression, newIdNode);

                    // ReplaceWith detaches the call, which then becomes the initializer of the new
                    // declaration: f(g()) turns into var _v = g(); followed by f(_v).
                    invocationExpression.ReplaceWith(newIdNode);

                    var declaration = new VariableDeclarationStatement(type, varName, invocationExpression);
                    CopyAnnotations(invocationExpression, declaration);
                    ((BlockStatement)insertionPoint.Parent).Statements.InsertBefore(insertionPoint, declaration);
                    // Visiting the new declaration at once lets calls nested inside the moved call
                    // be hoisted too, each placed before this declaration.
                    VisitVariableDeclarationStatement(declaration);
                }
               
            }

            base.VisitInvocationExpression(invocationExpression);
        }

        /// <summary>
        /// Builds the name from the type. An SP prefix becomes sp, Collection becomes s, and the
        /// first letter is lowered, so SPListItemCollection gives spListItems, while type var gives
        /// _v. A taken name gets a suffix counted from zero (spListItems_0, spListItems_1 and so
        /// on) until it is neither a recorded field nor a variable in the current scope.
        /// </summary>
        private string GetNewVarName(AstType type, AstNode currentNode)
        {
            var firstVarName = "_v";
            var simpleType = type as SimpleType;
            if (simpleType != null)
            {
                string varName = simpleType.Identifier;
                if (varName != "var")
                {
                    if (varName.StartsWith("SP"))
                        varName = "sp" + varName.Substring(2);
                    if (varName.Contains("Collection"))
                        varName = varName.Replace("Collection", "s");
                    varName = char.ToLowerInvariant(varName[0]) + varName.Substring(1);
                    firstVarName = varName;
                }
            }
            int index = 0;
            var varNames = GetVarNames();
            string newVarName = firstVarName;
            while (globalVariableNames.Contains(newVarName) || varNames.Contains(newVarName))
            {
                newVarName = firstVarName + "_" + index;
                index++;
            }
            return newVarName;
        }

        /// <summary>
        /// Names of every variable declared anywhere in the current scope, not just before the
        /// current node. With no scope yet, nothing is reserved.
        /// </summary>
        private IEnumerable<string> GetVarNames()
        {
            if (currentVariableScope != null)
            {
                return currentVariableScope.Descendants.OfType<VariableInitializer>().Select(v => v.Name);
            }
            return Enumerable.Empty<string>();
        }

        /// <summary>
        /// Splits a member access whose target is itself a call or member access. Tracing x =
        /// a.B.C.D;, the target a.B.C becomes a new variable, say v1, before the statement, leaving
        /// x = v1.D. Visiting that declaration splits a.B into v2 before it, so the block ends as
        /// v2 = a.B; v1 = v2.C; x = v1.D.
        /// </summary>
        public override void VisitMemberReferenceExpression(MemberReferenceExpression memberReferenceExpression)
        {
            if (memberReferenceExpression == null || memberReferenceExpression.IsNull)
                return;

            if (memberReferenceExpression.FirstChild is InvocationExpression ||
                memberReferenceExpression.FirstChild is MemberReferenceExpression)
            {
                var target = (Expression)memberReferenceExpression.FirstChild;

                // The declared type comes from the target's inferred type annotation, falling back
                // to var.
                var type = GetTypeFromMemberReference(memberReferenceExpression);
                var previousNodes = PreviousNodes(memberReferenceExpression);

                // If an earlier variable in the same member was initialised or assigned with the
                // same target text, its name replaces the target and no declaration is added.
                string existingVariableName = FindExistingVariable(memberReferenceExpression, target, previousNodes);
                if (existingVariableName != null)
                {
                    var identifierExpression = new IdentifierExpression(existingVariableName);
                    CopyAnnotations(memberReferenceExpression, identifierExpression);
                    CopyAnnotations(memberReferenceExpression.Target, identifierExpression);
                    target.ReplaceWith(identifierExpression);
                }
                else
                {
                    var varName = GetNewVarName(type, memberReferenceExpression);

                    var insertionPoint = FindPlaceForNewVariable(memberReferenceExpression);
                    if (insertionPoint != null)
                    {
                        var expression = new IdentifierExpression(varName);
                        CopyAnnotations(memberReferenceExpression, expression);
                        CopyAnnotations(memberReferenceExpression.Target, expression);
                        target.ReplaceWith(expression);

                        // target was detached by ReplaceWith and is reused as the initializer.
                        var declaration = new VariableDeclarationStatement(type, varName, target);
                        CopyAnnotations(memberReferenceExpression, declaration);
                        CopyAnnotations(memberReferenceExpression.Target, declaration);
                        ((BlockStatement)insertionPoint.Parent).Statements.InsertBefore(insertionPoint, declaration);

                        //Visit the declaration
                        VisitVariableDeclarationStatement(declaration);
                    }
                }
            }
            base.VisitMemberReferenceExpression(memberReferenceExpression);
        }

        /// <summary>
        /// Matching is by printed text, in the order PreviousNodes returns them, starting nearest
        /// the node. An expression containing a call or object creation is never matched. The first
        /// initializer that prints identically and whose variable is not assigned again wins;
        /// failing that, the first assignment whose right side is a member access with the same
        /// text. If that assignment
        /// targets something other than a plain identifier, the result is null and the search stops
        /// there.
        /// </summary>
        private string FindExistingVariable(AstNode startNode, Expression expression, IEnumerable<AstNode> previousNodes)
        {
            var initializerText = expression.ToString();
            if (expression.DescendantsAndSelf.Any(d => d is InvocationExpression || d is ObjectCreateExpression))
                return null;

            //Search for matching intiailizers
            var previousInitializers = previousNodes.OfType<VariableInitializer>().ToList();
            if (previousInitializers.Any())
            {
                var matchingInitializer = previousInitializers
                    .Where(n => n.Initializer.ToString() == initializerText)
                    .Where(n => !previousNodes.OfType<AssignmentExpression>().Any(a => a.Left is IdentifierExpression && ((IdentifierExpression)a.Left).Identifier == n.Name))
                    .FirstOrDefault();

                if (matchingInitializer != null)
                    return matchingInitializer.Name;
            }




            // if no variable then search for assignment
            var previousAssignments = previousNodes.OfType<AssignmentExpression>().ToList();
            if (previousAssignments.Any())
            {
                var matchingInitializer =
                    previousAssignments
                    .Where(n => n.Right is MemberReferenceExpression)
                    .Where(n => (n.Right as MemberReferenceExpression).ToString() == initializerText)
                    .FirstOrDefault();

                if (matchingInitializer != null)
                {
                    if (matchingInitializer.Left is IdentifierExpression)
                    {
                        return (matchingInitializer.Left as IdentifierExpression).Identifier;
                    }
                    return null;
                }
            }
            return null;
        }

        /// <summary>
        /// Walks backward from node through each earlier sibling, or the parent when there is none.
        /// Ancestors, which contain node, are added alone, while earlier siblings are added with
        /// their subtrees through CollectNodes. The walk stops at the block that is a method,
        /// constructor or accessor body, or at such a declaration itself.
        /// </summary>
        public IEnumerable<AstNode> PreviousNodes(AstNode node)
        {
            var sw = new Stopwatch();
            sw.Start();
            var nodes = new List<AstNode>();
            var parentNode = node.PrevSibling ?? node.Parent;

            while(parentNode != null)
            {
                if (parentNode is BlockStatement)
                {
                    var block = parentNode as BlockStatement;
                    if (IsMethodOrProperty(block.Parent))
                    {
                        break;
                    }
                }

                if (parentNode is MethodDeclaration)
                    break;
                if (parentNode is ConstructorDeclaration)
                    break;
                if (parentNode is Accessor)
                    break;


                if (parentNode.Descendants.Contains(node))
                {
                    //No need to investigate
                    nodes.Add(parentNode);
                }
                else
                {
                    // we need to collect all previous statisticic staff
                    foreach (var n in CollectNodes(parentNode))
                    {
                        nodes.Add(n);
                    }
                }

                if(parentNode.PrevSibling != null)
                    parentNode = parentNode.PrevSibling ;
                else
                    parentNode = parentNode.Parent;
            }
            var time = sw.ElapsedMilliseconds;
            return nodes;
        }
        private bool IsMethodOrProperty(AstNode node)
        {
            if (node is MethodDeclaration)
                return true;
            if (node is ConstructorDeclaration)
                return true;
            if (node is Accessor)
                return true;
            return false;
        }
        /// <summary>
        /// Returns the node and its subtree but does not descend into try, if, loop, delegate,
        /// lambda, anonymous method, using, lock or switch nodes, so variables declared inside
        /// those bodies are never offered for reuse.
        /// </summary>
        private IEnumerable<AstNode> CollectNodes(AstNode node)
        {
            var result = new List<AstNode>();
            result.Add(node);
            if(!(node is TryCatchStatement) &&
                !(node is IfElseStatement) &&
                !(node is WhileStatement) &&
                !(node is DoWhileStatement) &&
                !(node is ForeachStatement) &&
                !(node is ForStatement) &&
                !(node is DelegateDeclaration) &&
                !(node is LambdaExpression) &&
                !(node is AnonymousMethodExpression) &&
                !(node is UsingStatement) &&
                !(node is LockStatement) &&
                !(node is SwitchStatement))
            {
                foreach (var child in node.Children)
                {
                    result.AddRange(CollectNodes(child));
                }
            }
            return result;
        }
        /// <summary>
        /// Both branches read the TypeInformation annotation on the target, the first for a call
        /// target and the second for any target. ConvertType turns the inferred type into a syntax
        /// type.
        /// </summary>
        private AstType GetTypeFromMemberReference(MemberReferenceExpression memberReferenceExpression)
        {
            if (memberReferenceExpression.Target is InvocationExpression)
            {
                var typeInformation = ((InvocationExpression)memberReferenceExpression.Target).Annotation<TypeInformation>();
                if (typeInformation != null)
                {
                    return AstBuilder.ConvertType(typeInformation.InferredType);
                }
            }
            {
                if (memberReferenceExpression.Target != null)
                {
                    var typeInformation = memberReferenceExpression.Target.Annotation<TypeInformation>();
                    if (typeInformation != null)
                    {
                        return AstBuilder.ConvertType(typeInformation.InferredType);
                    }
                }
            }
            return new SimpleType("var");
        }



        /// <summary>
        /// Climbs from inputNode to the first statement whose parent is a block, which is where a
        /// new declaration can go. Reaching a method, constructor or field declaration first, the
        /// root, a loop, a lambda body, or a conditionally evaluated operand returns null, so such
        /// expressions are never hoisted.
        /// </summary>
        private static Statement FindPlaceForNewVariable(AstNode inputNode)
        {

            var node = inputNode;
            while (true)
            {
                if (node.Parent is MethodDeclaration)
                {
                    var comment = new Comment(" Injected comment for automatic normalisation of code") { };
                    var block = node as BlockStatement;
                    if (block != null)
                        block.AddChild(comment, new Role<Comment>("Comment"));

                    if (Debugger.IsAttached)
                        Debugger.Break();
                    
                    return null;
                }
                if (node.Parent == null || node.Parent is ConstructorDeclaration || node.Parent is FieldDeclaration)
                {
                    return null;
                }
                if (node.Parent is WhileStatement || node.Parent is DoWhileStatement || node.Parent is ForStatement || node.Parent is LambdaExpression)
                    return null;
                var conditional = node.Parent as ConditionalExpression;
                if (conditional != null && node != conditional.Condition)
                    return null;
                var binary = node.Parent as BinaryOperatorExpression;
                if (binary != null && node == binary.Right &&
                    (binary.Operator == BinaryOperatorType.ConditionalAnd || binary.Operator == BinaryOperatorType.ConditionalOr || binary.Operator == BinaryOperatorType.NullCoalescing))
                    return null;

                if (node.Parent is BlockStatement && node is Statement)
                    return node as Statement;

                node = node.Parent;
            }
        }

        /// <summary>
        /// Adds each source annotation whose type the target does not already carry, so for each
        /// annotation type the first source copied wins.
        /// </summary>
        private void CopyAnnotations(AstNode source, AstNode target)
        {
            try
            {
                foreach (var item in source.Annotations)
                {
                    if (target.Annotation(item.GetType()) == null)
                    {
                        target.AddAnnotation(item);
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }
    }
}
