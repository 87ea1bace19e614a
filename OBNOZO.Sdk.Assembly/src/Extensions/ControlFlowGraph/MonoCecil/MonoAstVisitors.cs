/*
 * Assigns control-flow successors to C# syntax-tree statements: each override first takes the link
 * object from the base visitor, then sets Successors, NewBlock, IsCodeLine and, where no successor
 * exists inside the method, Return. Jump targets are found by climbing Parent links until an
 * ancestor has a NextSibling, stopping once the current node's parent is a MethodDeclaration or
 * AnonymousMethodExpression, so the method body is the ceiling of every search. Loops list their
 * exit first and their body second; an if lists its true branch first. Goto resolves its label by
 * searching the descendants of the enclosing method.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ICSharpCode.NRefactory;
using ICSharpCode.Decompiler.CSharp.Syntax;

namespace OBNOZO.Sdk.Model.Extensions.ControlFlowGraph.MonoCecil
{
    public class MonoAstVisitors : MonoAstVisitorsBase
    {
        /// <summary>
        /// Loops a continue can attach to; Contains compares exact runtime types, so only these
        /// four statement classes match.
        /// </summary>
        private static readonly Type[] ContinueTargets = { typeof(ForStatement), typeof(ForeachStatement), typeof(DoWhileStatement), typeof(WhileStatement) };
        /// <summary>
        /// The same loops plus switch, the statements a break can leave; the loop visitors also use
        /// this list when looking for an exit beyond their own block.
        /// </summary>
        private static readonly Type[] BreakTargets = { typeof(ForStatement), typeof(ForeachStatement), typeof(DoWhileStatement), typeof(WhileStatement), typeof(SwitchStatement) };

        /// <summary>
        /// Starting at the continue's parent, the nearest enclosing loop that has a following
        /// sibling supplies the single successor, which is that sibling.
        /// </summary>
        public override FlowBlockLinks<AstNode> VisitContinueStatement(ContinueStatement continueStatement)
        {
            FlowBlockLinks<AstNode> flowBlock = base.VisitContinueStatement(continueStatement);

            AstNode node = (AstNode)continueStatement.Parent;

            while (true)
            {
                // we are reached a method decleration or
                // we have reached the root node
                if ((node.Parent as MethodDeclaration) != null || (node.Parent as AnonymousMethodExpression) != null)
                    break;

                // A loop that is the last statement of its block is passed over. For example, an
                // inner while ending an outer for's body makes the outer for's sibling the target.
                if (ContinueTargets.Contains(node.GetType()) && node.NextSibling != null)
                {
                    flowBlock.Successors = new List<AstNode>
                    {
                        node.NextSibling
                    };
                    flowBlock.NewBlock = true;
                    flowBlock.IsCodeLine = true;
                    return flowBlock;
                }

                node = node.Parent;
            }

            // No loop with a following sibling was found below the method body, so the continue is
            // flagged Return and gets no successor here.
            flowBlock.NewBlock = true;
            flowBlock.IsCodeLine = true;
            flowBlock.Return = true;
            return flowBlock;
        }

        /// <summary>
        /// Works in two climbs: the first finds the nearest enclosing loop or switch, and the
        /// second walks up from there until some node has a following sibling, which becomes the
        /// single successor.
        /// </summary>
        public override FlowBlockLinks<AstNode> VisitBreakStatement(BreakStatement breakStatement)
        {
            FlowBlockLinks<AstNode> flowBlock = base.VisitBreakStatement(breakStatement);

            AstNode node = (AstNode)breakStatement.Parent;

            while (true)
            {
                // we are reached a method decleration or
                // we have reached a block which we can jump to
                if ((node.Parent as MethodDeclaration) != null || (node.Parent as AnonymousMethodExpression) != null || 
                    BreakTargets.Contains(node.GetType()))
                    break;

                node = node.Parent;
            }

            // The break target itself is tested first, so a switch followed by a statement jumps
            // straight to it. If the switch ends its block, its ancestors are tried in turn, and
            // these need not be loops.
            while (true)
            {
                if ((node.Parent as MethodDeclaration) != null || (node.Parent as AnonymousMethodExpression) != null)
                    break;

                if (node.NextSibling != null)
                {
                    flowBlock.Successors = new List<AstNode>
                    {
                        node.NextSibling
                    };
                    flowBlock.NewBlock = true;
                    flowBlock.IsCodeLine = true;
                    return flowBlock;
                }

                node = node.Parent;
            }

            // The climb reached the method body without finding a following sibling, so the break
            // is flagged Return.
            flowBlock.NewBlock = true;
            flowBlock.IsCodeLine = true;
            flowBlock.Return = true;
            return flowBlock;
        }

        /// <summary>
        /// The body is the single successor because a do-while body always executes before its
        /// condition is tested.
        /// </summary>
        public override FlowBlockLinks<AstNode> VisitDoWhileStatement(DoWhileStatement doWhileStatement)
        {
            FlowBlockLinks<AstNode> flowBlock = base.VisitDoWhileStatement(doWhileStatement);

            flowBlock.Successors = new List<AstNode>
            {
                doWhileStatement.EmbeddedStatement
            };
            flowBlock.NewBlock = true;
            flowBlock.IsCodeLine = true;
            return flowBlock;
        }

        /// <summary>
        /// Successors are the exit, then the body. The exit is the loop's next sibling; when the
        /// loop ends its block, the nearest enclosing loop or switch with a next sibling provides
        /// it instead.
        /// </summary>
        public override FlowBlockLinks<AstNode> VisitForStatement(ForStatement forStatement)
        {
            var nextSibling = forStatement.NextSibling;

            // Only enclosing loops and switches are candidates, so a plain block or if that has a
            // following sibling is passed over. If nothing qualifies, nextSibling stays null and
            // the successor list holds a null exit entry.
            if (nextSibling == null)
            {
                // go up to the next break control block, if one exists
                AstNode node = forStatement.Parent;
                while (true)
                {
                    // we are reached a method decleration or
                    // we have reached the root node
                    if ((node.Parent as MethodDeclaration) != null || (node.Parent as AnonymousMethodExpression) != null)
                        break;

                    if (BreakTargets.Contains(node.GetType()) && node.NextSibling != null)
                    {
                        nextSibling = node.NextSibling;
                        break;
                    }

                    node = node.Parent;
                }
            }

            var embeddedStatement  = forStatement.EmbeddedStatement;

            FlowBlockLinks<AstNode> flowBlock = base.VisitForStatement(forStatement);

            flowBlock.Successors = new List<AstNode>
            {
                nextSibling,
                embeddedStatement
            };
            flowBlock.NewBlock = true;
            flowBlock.IsCodeLine = true;
            return flowBlock;
        }

        /// <summary>
        /// Same linking as VisitForStatement: the exit (the next sibling, or the sibling of an
        /// enclosing loop or switch) comes first and the body second.
        /// </summary>
        public override FlowBlockLinks<AstNode> VisitForeachStatement(ForeachStatement forStatement)
        {
            var nextSibling = forStatement.NextSibling;

            if (nextSibling == null)
            {
                // go up to the next break control block, if one exists
                AstNode node = forStatement.Parent;
                while (true)
                {
                    // we are reached a method decleration or
                    // we have reached the root node
                    if ((node.Parent as MethodDeclaration) != null || (node.Parent as AnonymousMethodExpression) != null)
                        break;

                    if (BreakTargets.Contains(node.GetType()) && node.NextSibling != null)
                    {
                        nextSibling = node.NextSibling;
                        break;
                    }

                    node = node.Parent;
                }
            }

            var embeddedStatement = forStatement.EmbeddedStatement;

            FlowBlockLinks<AstNode> flowBlock = base.VisitForeachStatement(forStatement);

            flowBlock.Successors = new List<AstNode>
            {
                nextSibling,
                embeddedStatement
            };
            flowBlock.NewBlock = true;
            flowBlock.IsCodeLine = true;
            return flowBlock;
        }

        /// <summary>
        /// The method itself starts a new code block; Successors are left as the base visitor
        /// returned them.
        /// </summary>
        public override FlowBlockLinks<AstNode> VisitMethodDeclaration(MethodDeclaration methodDeclaration)
        {
            FlowBlockLinks<AstNode> flowBlock = base.VisitMethodDeclaration(methodDeclaration);            
            flowBlock.NewBlock = true;
            flowBlock.IsCodeLine = true;
            return flowBlock;
        }

        /// <summary>
        /// Successors are the true branch, then the path taken when the condition is false: the
        /// else branch if present, otherwise the statement after the if, found by climbing.
        /// </summary>
        public override FlowBlockLinks<AstNode> VisitIfElseStatement(IfElseStatement ifElseStatement)
        {
            FlowBlockLinks<AstNode> flowBlock = base.VisitIfElseStatement(ifElseStatement);

            var falseStatement = ifElseStatement.FalseStatement;

            if (falseStatement.IsNull)
            {
                if (ifElseStatement.NextSibling != null)
                {
                    flowBlock.Successors = new List<AstNode>
                    {
                        ifElseStatement.TrueStatement,   
                        ifElseStatement.NextSibling
                    };
                    flowBlock.NewBlock = true;
                    flowBlock.IsCodeLine = true;
                    return flowBlock;
                }

                // The if ends its block, so ancestors are climbed for the first following sibling.
                // Catch clauses are skipped, so a catch clause after the enclosing try block is
                // never taken as the fall-through target.
                AstNode node = ifElseStatement.Parent;
                while (true)
                {
                    // we are reached a method decleration or
                    // we have reached the root node
                    if ((node.Parent as MethodDeclaration) != null || (node.Parent as AnonymousMethodExpression) != null)
                        break;

                    if (node.NextSibling != null && !(node.NextSibling is CatchClause))
                    {
                        flowBlock.Successors = new List<AstNode>
                        {
                            ifElseStatement.TrueStatement, 
                            node.NextSibling
                        };
                        flowBlock.NewBlock = true;
                        flowBlock.IsCodeLine = true;
                        return flowBlock;
                    }

                    node = node.Parent;
                }
            }
            else
            {
                flowBlock.Successors = new List<AstNode>
                {
                    ifElseStatement.TrueStatement,
                    falseStatement
                };
                flowBlock.NewBlock = true;
                flowBlock.IsCodeLine = true;
                return flowBlock;
            }

            // Nothing follows the if anywhere below the method body, so only the true branch is
            // linked and Return marks that the false path leaves the method.
            flowBlock.Successors = new List<AstNode>
            {
                ifElseStatement.TrueStatement
            };
            flowBlock.NewBlock = true;
            flowBlock.IsCodeLine = true;
            flowBlock.Return = true;
            return flowBlock;
        }

        /// <summary>
        /// Successors are the first child of every section, in section order, with the exit
        /// statement appended last. A switch with two sections followed by return x; gives [first
        /// child of section 1, first child of section 2, return x;].
        /// </summary>
        public override FlowBlockLinks<AstNode> VisitSwitchStatement(SwitchStatement switchStatement)
        {
            FlowBlockLinks<AstNode> flowBlock = base.VisitSwitchStatement(switchStatement);

            // we should only have 1 case pattern in each section
            var successors = switchStatement
                .SwitchSections
                .Select(s => s.FirstChild)
                .ToList();

            // node holds the candidate exit and n the level being climbed. Each round checks n's
            // parent for the method boundary, then takes n's next sibling and moves n up. The loop
            // stops once a candidate is non-null.
            AstNode node = switchStatement.NextSibling;
            var n = switchStatement.Parent;
            while (true)
            {
                if (node != null)
                    break;

                // we are reached a method decleration or
                // we have reached the root node
                if ((n.Parent as MethodDeclaration) != null || (n.Parent as AnonymousMethodExpression) != null)
                {
                    // No following statement exists below the method body, so only the section
                    // entries are linked and Return is set.
                    flowBlock.Successors = successors;
                    flowBlock.NewBlock = true;
                    flowBlock.IsCodeLine = true;
                    flowBlock.Return = true;
                    return flowBlock;
                }

                node = n.NextSibling;
                n = n.Parent;
            }

            successors.Add(node);

            flowBlock.Successors = successors;
            flowBlock.NewBlock = true;
            flowBlock.IsCodeLine = true;
            return flowBlock;
        }
        
        /// <summary>
        /// Successors are the try block, then every catch clause in declaration order, so each
        /// handler can be reached from the statement's entry.
        /// </summary>
        public override FlowBlockLinks<AstNode> VisitTryCatchStatement(TryCatchStatement tryCatchStatement)
        {
            FlowBlockLinks<AstNode> flowBlock = base.VisitTryCatchStatement(tryCatchStatement);

            var successors = new List<AstNode> {tryCatchStatement.TryBlock};
            successors.AddRange(tryCatchStatement.CatchClauses);
            flowBlock.Successors = successors;
            flowBlock.NewBlock = true;
            flowBlock.IsCodeLine = true;
            return flowBlock;
        }

        /// <summary>
        /// Starts a new block but, unlike the statement visitors, does not set IsCodeLine or
        /// Successors here.
        /// </summary>
        public override FlowBlockLinks<AstNode> VisitSwitchSection(SwitchSection switchSection)
        {
            // Only care about the actual code            
            FlowBlockLinks<AstNode> flowBlock = base.VisitSwitchSection(switchSection);

            flowBlock.NewBlock = true;            
            return flowBlock;
        }

        /// <summary>
        /// A catch clause starts a new block and is explicitly marked as not a code line; its
        /// successors stay as the base visitor set them.
        /// </summary>
        public override FlowBlockLinks<AstNode> VisitCatchClause(CatchClause catchClause)
        {            
            var flowBlock = base.VisitCatchClause(catchClause);

            flowBlock.NewBlock = true;
            flowBlock.IsCodeLine = false;
            return flowBlock;
        }

        /// <summary>
        /// Same linking as VisitForStatement, except the base visitor runs before the exit lookup:
        /// the exit comes first, the body second, and the exit may be null.
        /// </summary>
        public override FlowBlockLinks<AstNode> VisitWhileStatement(WhileStatement whileStatement)
        {
            FlowBlockLinks<AstNode> flowBlock = base.VisitWhileStatement(whileStatement);

            var nextSibling = whileStatement.NextSibling;

            if (nextSibling == null)
            {
                // go up to the next break control block, if one exists
                AstNode node = whileStatement.Parent;
                while (true)
                {
                    // we are reached a method decleration or
                    // we have reached the root node
                    if ((node.Parent as MethodDeclaration) != null || (node.Parent as AnonymousMethodExpression) != null)
                        break;

                    if (BreakTargets.Contains(node.GetType()) && node.NextSibling != null)
                    {
                        nextSibling = node.NextSibling;
                        break;
                    }

                    node = node.Parent;
                }
            }

            var embeddedStatement = whileStatement.EmbeddedStatement;

            flowBlock.Successors = new List<AstNode>
            {
                nextSibling,
                embeddedStatement
            };                       
            flowBlock.NewBlock = true;
            flowBlock.IsCodeLine = true;
            return flowBlock;
        }

        /// <summary>
        /// A return ends flow within the method, so it is flagged as a new block, a code line and
        /// Return, with no successors set here.
        /// </summary>
        public override FlowBlockLinks<AstNode> VisitReturnStatement(ReturnStatement returnStatement)
        {
            FlowBlockLinks<AstNode> flowBlock = base.VisitReturnStatement(returnStatement);

            flowBlock.NewBlock = true;
            flowBlock.IsCodeLine = true;
            flowBlock.Return = true;
            return flowBlock;
        }

        /// <summary>
        /// Only marked as a code line; unlike return, NewBlock and Return are not set.
        /// </summary>
        public override FlowBlockLinks<AstNode> VisitYieldBreakStatement(YieldBreakStatement yieldBreakStatement)
        {
            FlowBlockLinks<AstNode> flowBlock = base.VisitYieldBreakStatement(yieldBreakStatement);

            flowBlock.IsCodeLine = true;
            return flowBlock;
        }

        /// <summary>
        /// Marked as a code line; flow continues with whatever successors the base visitor
        /// provided.
        /// </summary>
        public override FlowBlockLinks<AstNode> VisitYieldReturnStatement(YieldReturnStatement yieldReturnStatement)
        {
            FlowBlockLinks<AstNode> flowBlock = base.VisitYieldReturnStatement(yieldReturnStatement);

            flowBlock.IsCodeLine = true;
            return flowBlock;
        }

        /// <summary>
        /// Plain statements only get the code-line flag; their successors come from the base
        /// visitor.
        /// </summary>
        public override FlowBlockLinks<AstNode> VisitVariableDeclarationStatement(VariableDeclarationStatement variableDeclarationStatement)
        {
            FlowBlockLinks<AstNode> flowBlock = base.VisitVariableDeclarationStatement(variableDeclarationStatement);

            flowBlock.IsCodeLine = true;
            return flowBlock;
        }

        /// <summary>
        /// Treated like return: flow leaves the method, so Return and NewBlock are set.
        /// </summary>
        public override FlowBlockLinks<AstNode> VisitThrowStatement(ThrowStatement throwStatement)
        {
            FlowBlockLinks<AstNode> flowBlock = base.VisitThrowStatement(throwStatement);

            flowBlock.IsCodeLine = true;
            flowBlock.Return = true;
            flowBlock.NewBlock = true;
            return flowBlock;
        }

        /// <summary>
        /// Same as variable declarations: only the code-line flag is set.
        /// </summary>
        public override FlowBlockLinks<AstNode> VisitExpressionStatement(ExpressionStatement expressionStatement)
        {
            FlowBlockLinks<AstNode> flowBlock = base.VisitExpressionStatement(expressionStatement);

            flowBlock.IsCodeLine = true;
            return flowBlock;
        }

        /// <summary>
        /// The single successor is the statement after the matching label. A label that ends its
        /// block falls back to the next sibling of the nearest enclosing Body-role block, and
        /// reaching the method body instead marks Return.
        /// </summary>
        public override FlowBlockLinks<AstNode> VisitGotoStatement(GotoStatement gotoStatement)
        {
            FlowBlockLinks<AstNode> flowBlock = base.VisitGotoStatement(gotoStatement);

            // find the enclosing method or anonymous method using a parent lookup
            AstNode node = gotoStatement.Parent;
            // Unlike the other climbs, this one stops at the method or anonymous method node
            // itself, whose descendants are then searched. The first LabelStatement in Descendants
            // order with an equal name wins.
            while (true)
            {
                if ((node as MethodDeclaration) != null || (node as AnonymousMethodExpression) != null)
                    break;

                node = node.Parent;
            }
            
            // find the label statement to goto
            var labelStatement = node.Descendants
                .OfType<LabelStatement>()
                .FirstOrDefault(l => l.Label == gotoStatement.Label);

            // we need to take into consideration that the label can be at the end of the method
            // if so, goto exits the method

            // goto can be at the end of a method as well
            if (labelStatement == null)
            {
                // A missing label stops the analysis with an exception that carries the label
                // name, rather than leaving the goto unlinked.
                throw new NullReferenceException(string.Format(
                    "Goto label {0} not found in decompiled code, cannot continue.", gotoStatement.Label));
            }
            else if (labelStatement.NextSibling == null)
            {
                // The label is the last statement in its block, so the climb goes on until a
                // BlockStatement in the Body role has a next sibling. Blocks in other roles are
                // passed over.
                AstNode node1 = labelStatement.Parent;
                while (true)
                {
                    // we are reached a method decleration or
                    // we have reached the root node
                    if ((node1.Parent as MethodDeclaration) != null || (node1.Parent as AnonymousMethodExpression) != null)
                    {
                        flowBlock.IsCodeLine = true;
                        flowBlock.Return = true;
                        flowBlock.NewBlock = true;
                        return flowBlock;
                    }

                    var block = node1 as BlockStatement;
                    // Roles are compared by Index, so the block matches only when it fills the
                    // Body role of its parent.
                    if (block != null && block.Role.Index == Roles.Body.Index && node1.NextSibling != null)
                    {
                        var successors = new List<AstNode>
                        {
                            block.NextSibling
                        };

                        flowBlock.IsCodeLine = true;
                        flowBlock.Successors = successors;
                        flowBlock.NewBlock = true;
                        return flowBlock;
                    }

                    node1 = node1.Parent;
                }
            }
            else
            {
                // Usual case: control resumes at the statement right after the label.
                var successors = new List<AstNode>
                {
                    labelStatement.NextSibling
                };

                flowBlock.IsCodeLine = true;
                flowBlock.Successors = successors;
                flowBlock.NewBlock = true;
                return flowBlock;
            }
        }


        /// <summary>
        /// Links a label to the statement after it. When the label ends its block, it links instead
        /// to the next sibling of the nearest Body-role block, using the same climb as
        /// VisitGotoStatement.
        /// </summary>
        public override FlowBlockLinks<AstNode> VisitLabelStatement(LabelStatement labelStatement)
        {
            FlowBlockLinks<AstNode> flowBlock = base.VisitLabelStatement(labelStatement);

            // goto can be at the end of a method as well
            if (labelStatement.NextSibling == null)
            {
                AstNode node = labelStatement.Parent;
                while (true)
                {
                    // we are reached a method decleration or
                    // we have reached the root node
                    if ((node.Parent as MethodDeclaration) != null || (node.Parent as AnonymousMethodExpression) != null)
                        break;

                    var block = node as BlockStatement;
                    if (block != null && block.Role.Index == Roles.Body.Index && node.NextSibling != null)
                    {
                        var successors1 = new List<AstNode>
                        {
                            node.NextSibling
                        };
                        flowBlock.IsCodeLine = true;
                        flowBlock.Successors = successors1;
                        flowBlock.NewBlock = true;
                        return flowBlock;
                    }

                    node = node.Parent;
                }

                // No such block exists below the method body. Unlike the same case in
                // VisitGotoStatement, Return is not set and no successor is added.
                flowBlock.IsCodeLine = true;
                flowBlock.NewBlock = true;
                return flowBlock;
            }

            var successors = new List<AstNode>
            {
                labelStatement.NextSibling
            };
            flowBlock.IsCodeLine = true;
            flowBlock.Successors = successors;
            flowBlock.NewBlock = true;
            return flowBlock;
        }

        /// <summary>
        /// Case labels are marked as code lines; the switch visitor links to the first child of
        /// each section.
        /// </summary>
        public override FlowBlockLinks<AstNode> VisitCaseLabel(CaseLabel caseLabel)
        {            
            // Only care about the actual code
            FlowBlockLinks<AstNode> flowBlock = base.VisitCaseLabel(caseLabel);

            flowBlock.IsCodeLine = true;
            return flowBlock;
        }

        /// <summary>
        /// The lock body is the only successor; the statement after the lock is not linked from
        /// here.
        /// </summary>
        public override FlowBlockLinks<AstNode> VisitLockStatement(LockStatement lockStatement)
        {
            FlowBlockLinks<AstNode> flowBlock = base.VisitLockStatement(lockStatement);

            // lock always has a clolsing brace so will never be followed by a non block
            flowBlock.IsCodeLine = true;
            flowBlock.Successors = new List<AstNode>
            {
                lockStatement.EmbeddedStatement
            };
            flowBlock.NewBlock = true;

            return flowBlock;
        }
    }
}
