using System;
using System.Collections.Generic;
using System.Linq;
using static OBNOZO.Sdk.Assembly.Constants.Seltabex;
using OBNOZO.Sdk.Model.Extensions.ControlFlowGraph.CfgNodes;
using ICSharpCode.Decompiler.Ast;
using ICSharpCode.Decompiler.ILAst;
using ICSharpCode.Decompiler.CSharp.Syntax.PatternMatching;
using Mono.Cecil;
using ICSharpCode.Decompiler.CSharp.Syntax;
using Attribute = ICSharpCode.Decompiler.CSharp.Syntax.Attribute;

namespace OBNOZO.Sdk.Model.Extensions.ControlFlowGraph.MonoCecil
{
    /// <summary>
    /// Visitor that returns one FlowBlockLinks per node. Every Visit method except VisitErrorNode
    /// and VisitNullNode is virtual, so a subclass can change the record for one node kind.
    /// Recursive conversions inside these methods go through the static _visitors base instance
    /// rather than through this. As a result, an override applies to nodes handed to the subclass
    /// directly, but not to the children that a base method converts on its behalf.
    /// </summary>
    public class MonoAstVisitorsBase : IAstVisitor<FlowBlockLinks<AstNode>>
    {
        #region working

        /// <summary>
        /// Records only the accessor's id and kind. The accessor body and its modifiers are not
        /// visited, so statements inside a getter or setter need their own visits.
        /// </summary>
        public virtual FlowBlockLinks<AstNode> VisitAccessor(Accessor accessor)
        {
            // Enum.GetName returns the enum member's own name, so NodeType here is the string
            // "Accessor". Every visitor in this class fills NodeType the same way, which keeps
            // NodeType a plain string equal to some InstructionTypes member name.
            return new FlowBlockLinks<AstNode>()
            {
                SimpleInstruction = new CfgAccessor()
                {
                    Id = accessor.GetId().Value,
                    NodeType = Enum.GetName(typeof(InstructionTypes), InstructionTypes.Accessor)
                }
            };
        }

        public virtual FlowBlockLinks<AstNode> VisitAnonymousMethodExpression(
            AnonymousMethodExpression anonymousMethodExpression)
        {
            // The definition is dereferenced below without a check (FullName, DeclaringType and
            // the complexity helper), so this visitor expects the annotation to be present on
            // every anonymous method it is given.
            var methodDefinition = anonymousMethodExpression.Annotation<MethodDefinition>();

            // Descendants reaches calls at any depth, including calls nested in lambdas, argument
            // lists and inner anonymous methods, in tree order. Each call is converted by
            // VisitInvocationExpression through _visitors, which always returns a
            // CfgInvocationExpression, so the cast holds. A body with no calls yields an empty
            // list rather than null.
            return new FlowBlockLinks<AstNode>()
            {
                SimpleInstruction = new CfgAnonymousMethodExpression()
                {
                    Id = anonymousMethodExpression.GetId().Value,
                    NodeType = Enum.GetName(typeof(InstructionTypes), InstructionTypes.AnonymousMethodExpression),
                    CyclomaticComplexity = MonoCfgHelpers.CyclomaticComplexity(methodDefinition),
                    Name = methodDefinition.FullName,
                    Type = methodDefinition.DeclaringType.FullName,
                    InvocationExpressions = anonymousMethodExpression.Descendants
                        .OfType<InvocationExpression>()
                        .Select(i => (CfgInvocationExpression) i.AcceptVisitor(_visitors).SimpleInstruction)
                        .ToList()
                }
            };
        }

        /// <summary>
        /// Only id and kind are recorded. The anonymous type's member initializers are not
        /// converted here, so values such as new { A = Get() } contribute no nested records.
        /// </summary>
        public virtual FlowBlockLinks<AstNode> VisitAnonymousTypeCreateExpression(
            AnonymousTypeCreateExpression anonymousTypeCreateExpression)
        {
            return new FlowBlockLinks<AstNode>()
            {
                SimpleInstruction = new CfgAnonymousTypeCreateExpression()
                {
                    Id = anonymousTypeCreateExpression.GetId().Value,
                    NodeType =
                        Enum.GetName(typeof(InstructionTypes), InstructionTypes.AnonymousTypeCreateExpression),
                }
            };
        }

        /// <summary>
        /// Converts an array creation together with its optional initializer list. Dimension sizes
        /// and the element type are not recorded, so new int[3] and new string[n] differ only in
        /// Id.
        /// </summary>
        public virtual FlowBlockLinks<AstNode> VisitArrayCreateExpression(
            ArrayCreateExpression arrayCreateExpression)
        {
            var initializer = arrayCreateExpression.Initializer;

            CfgArrayInitializerExpression cfgArrayInitializerExpression = null;

            // NRefactory represents an absent initializer with a null-object node whose IsNull is
            // true, not with a null reference. So new int[3] leaves Initializer null, while new[]
            // { 1, 2 } gets a converted list.
            if (!initializer.IsNull)
            {
                // VisitArrayInitializerExpression always produces a CfgArrayInitializerExpression,
                // which is what makes this cast hold. An override of that visitor in a subclass is
                // not reached here, because the call goes through _visitors.
                cfgArrayInitializerExpression =
                    (CfgArrayInitializerExpression) initializer.AcceptVisitor(_visitors).SimpleInstruction;
            }

            return new FlowBlockLinks<AstNode>()
            {
                SimpleInstruction = new CfgArrayCreateExpression()
                {
                    Id = arrayCreateExpression.GetId().Value,
                    NodeType = Enum.GetName(typeof(InstructionTypes), InstructionTypes.ArrayCreateExpression),
                    Initializer = cfgArrayInitializerExpression
                }
            };
        }

        /// <summary>
        /// Converts each element in source order into Elements. For example, { 1, x, { 2 } } gives
        /// three entries: a primitive record, an identifier record and a nested initializer record.
        /// An empty {} gives an empty list, never null.
        /// </summary>
        public virtual FlowBlockLinks<AstNode> VisitArrayInitializerExpression(
            ArrayInitializerExpression arrayInitializerExpression)
        {
            var children = new List<SimpleCfgInstruction>();

            foreach (var child in arrayInitializerExpression.Elements)
            {
                // Each element is converted by the base visitor for its own kind. Elements
                // therefore carry whatever detail that visitor fills, from a bare id and kind up
                // to a fully resolved invocation.
                children.Add(child.AcceptVisitor(_visitors).SimpleInstruction);
            }

            return new FlowBlockLinks<AstNode>
            {
                SimpleInstruction = new CfgArrayInitializerExpression()
                {
                    Id = arrayInitializerExpression.GetId().Value,
                    NodeType =
                        Enum.GetName(typeof(InstructionTypes), InstructionTypes.ArrayInitializerExpression),
                    Elements = children
                }
            };
        }

        /// <summary>
        /// Rank specifiers such as [] or [,] carry nothing beyond id and kind, so the array's rank
        /// is not recoverable from this record.
        /// </summary>
        public virtual FlowBlockLinks<AstNode> VisitArraySpecifier(ArraySpecifier arraySpecifier)
        {
            return new FlowBlockLinks<AstNode>()
            {
                SimpleInstruction = new CfgArraySpecifier()
                {
                    Id = arraySpecifier.GetId().Value,
                    NodeType = Enum.GetName(typeof(InstructionTypes), InstructionTypes.ArraySpecifier),
                }
            };
        }

        /// <summary>
        /// Neither the operand nor the target type of an as conversion is converted. Only the
        /// node's id and kind reach the record.
        /// </summary>
        public virtual FlowBlockLinks<AstNode> VisitAsExpression(AsExpression asExpression)
        {
            return new FlowBlockLinks<AstNode>
            {
                SimpleInstruction = new CfgAsExpression
                {
                    Id = asExpression.GetId().Value,
                    NodeType = Enum.GetName(typeof(InstructionTypes), InstructionTypes.AsExpression),
                }
            };
        }

        /// <summary>
        /// Both sides are converted recursively, left before right. So x = y + 1 gives an
        /// identifier record on the left and a binary-operator record on the right. Operator holds
        /// the enum member name produced by ToString, for example "Assign" for = and "Add" for +=.
        /// VisitBinaryOperatorExpression, by contrast, keeps the enum value itself.
        /// </summary>
        public virtual FlowBlockLinks<AstNode> VisitAssignmentExpression(
            AssignmentExpression assignmentExpression)
        {
            return new FlowBlockLinks<AstNode>()
            {
                SimpleInstruction = new CfgAssignmentExpression()
                {
                    Id = assignmentExpression.GetId().Value,
                    NodeType = Enum.GetName(typeof(InstructionTypes), InstructionTypes.AssignmentExpression),
                    Operator = assignmentExpression.Operator.ToString(),
                    Left = assignmentExpression.Left.AcceptVisitor(_visitors).SimpleInstruction,
                    Right = assignmentExpression.Right.AcceptVisitor(_visitors).SimpleInstruction
                }
            };
        }

        /// <summary>
        /// The attribute's type and arguments are not recorded. Named attribute arguments get
        /// records only when visited on their own.
        /// </summary>
        public virtual FlowBlockLinks<AstNode> VisitAttribute(Attribute attribute)
        {
            return new FlowBlockLinks<AstNode>
            {
                SimpleInstruction = new CfgAttribute()
                {
                    Id = attribute.GetId().Value,
                    NodeType = Enum.GetName(typeof(InstructionTypes), InstructionTypes.Attribute),
                }
            };
        }

        /// <summary>
        /// A section such as [A, B] is recorded by id and kind only. The attributes it contains are
        /// not visited from here.
        /// </summary>
        public virtual FlowBlockLinks<AstNode> VisitAttributeSection(AttributeSection attributeSection)
        {
            return new FlowBlockLinks<AstNode>()
            {
                SimpleInstruction = new CfgAttributeSection()
                {
                    Id = attributeSection.GetId().Value,
                    NodeType = Enum.GetName(typeof(InstructionTypes), InstructionTypes.AttributeSection),
                }
            };
        }


        /// <summary>
        /// A base reference carries no name or type. Calls through base are described by the
        /// invocation and member-reference records around it.
        /// </summary>
        public virtual FlowBlockLinks<AstNode> VisitBaseReferenceExpression(
            BaseReferenceExpression baseReferenceExpression)
        {
            return new FlowBlockLinks<AstNode>
            {
                SimpleInstruction = new CfgBaseReferenceExpression()
                {
                    Id = baseReferenceExpression.GetId().Value,
                    NodeType =
                        Enum.GetName(typeof(InstructionTypes), InstructionTypes.BaseReferenceExpression),
                }
            };
        }

        /// <summary>
        /// RelatedToken names the left operand only when that operand is a bare identifier. So
        /// count &gt; 0 gives "count", while this.count &gt; 0 or Get() &gt; 0 leaves it empty.
        /// Neither operand is converted, and Operator keeps the BinaryOperatorType value rather
        /// than its name.
        /// </summary>
        public virtual FlowBlockLinks<AstNode> VisitBinaryOperatorExpression(
            BinaryOperatorExpression binaryOperatorExpression)
        {
            var identifier = string.Empty;

            // The as-cast gives null for any left operand that is not an IdentifierExpression. In
            // that case RelatedToken keeps its string.Empty start value instead of becoming null.
            var castExpression = binaryOperatorExpression.Left as IdentifierExpression;
            if (castExpression != null)
            {
                identifier = castExpression.Identifier;
            }

            return new FlowBlockLinks<AstNode>()
            {
                SimpleInstruction = new CfgBinaryOperatorExpression()
                {
                    Id = binaryOperatorExpression.GetId().Value,
                    NodeType = Enum.GetName(typeof(InstructionTypes), InstructionTypes.BinaryOperatorExpression),
                    RelatedToken = identifier,
                    Operator = (OBNOZO.Sdk.Assembly.Constants.Seltabex.BinaryOperatorType)Enum.Parse(typeof(OBNOZO.Sdk.Assembly.Constants.Seltabex.BinaryOperatorType), binaryOperatorExpression.Operator.ToString())
                }
            };
        }

        /// <summary>
        /// Statements inside the block are not visited here. A block record carries only id and
        /// kind, so walking a body means visiting its statements separately.
        /// </summary>
        public virtual FlowBlockLinks<AstNode> VisitBlockStatement(BlockStatement blockStatement)
        {
            return new FlowBlockLinks<AstNode>()
            {
                SimpleInstruction = new CfgBlockStatement()
                {
                    Id = blockStatement.GetId().Value,
                    NodeType = Enum.GetName(typeof(InstructionTypes), InstructionTypes.BlockStatement)
                }
            };
        }

        /// <summary>
        /// A break carries no target in the record. Which loop or switch it leaves has to be found
        /// from the tree around it.
        /// </summary>
        public virtual FlowBlockLinks<AstNode> VisitBreakStatement(BreakStatement breakStatement)
        {
            return new FlowBlockLinks<AstNode>()
            {
                SimpleInstruction = new CfgBreakStatement()
                {
                    Id = breakStatement.GetId().Value,
                    NodeType = Enum.GetName(typeof(InstructionTypes), InstructionTypes.BreakStatement),
                }
            };
        }

        /// <summary>
        /// Keyword and punctuation tokens get their own record kind when they are present as nodes,
        /// with id and kind only.
        /// </summary>
        public virtual FlowBlockLinks<AstNode> VisitCSharpTokenNode(CSharpTokenNode cSharpTokenNode)
        {
            return new FlowBlockLinks<AstNode>()
            {
                SimpleInstruction = new CfgCSharpTokenNode()
                {
                    Id = cSharpTokenNode.GetId().Value,
                    NodeType = Enum.GetName(typeof(InstructionTypes), InstructionTypes.CSharpTokenNode),
                }
            };
        }

        /// <summary>
        /// Only the id is specific to the label. The case value expression is not converted, so
        /// case 1 and case "a" differ only in Id.
        /// </summary>
        public virtual FlowBlockLinks<AstNode> VisitCaseLabel(CaseLabel caseLabel)
        {
            return new FlowBlockLinks<AstNode>
            {
                SimpleInstruction = new CfgCaseLabel
                {
                    Id = caseLabel.GetId().Value,
                    NodeType = Enum.GetName(typeof(InstructionTypes), InstructionTypes.CaseLabel),
                }
            };
        }

        /// <summary>
        /// The cast's type and operand are not converted here. VisitMemberReferenceExpression looks
        /// through a cast target on its own to find the operand's inferred type.
        /// </summary>
        public virtual FlowBlockLinks<AstNode> VisitCastExpression(CastExpression castExpression)
        {
            return new FlowBlockLinks<AstNode>()
            {
                SimpleInstruction = new CfgCastExpression()
                {
                    Id = castExpression.GetId().Value,
                    NodeType = Enum.GetName(typeof(InstructionTypes), InstructionTypes.CastExpression),
                }
            };
        }

        /// <summary>
        /// A catch clause record has no exception type or variable name, and its body is not
        /// visited.
        /// </summary>
        public virtual FlowBlockLinks<AstNode> VisitCatchClause(CatchClause catchClause)
        {
            return new FlowBlockLinks<AstNode>()
            {
                SimpleInstruction = new CfgCatchClause()
                {
                    Id = catchClause.GetId().Value,
                    NodeType = Enum.GetName(typeof(InstructionTypes), InstructionTypes.CatchClause),
                }
            };
        }

        /// <summary>
        /// The wrapped expression of checked(...) is not converted.
        /// </summary>
        public virtual FlowBlockLinks<AstNode> VisitCheckedExpression(CheckedExpression checkedExpression)
        {
            return new FlowBlockLinks<AstNode>()
            {
                SimpleInstruction = new CfgCheckedExpression()
                {
                    Id = checkedExpression.GetId().Value,
                    NodeType = Enum.GetName(typeof(InstructionTypes), InstructionTypes.CheckedExpression),
                }
            };
        }

        /// <summary>
        /// The checked block's statements are not visited from here.
        /// </summary>
        public virtual FlowBlockLinks<AstNode> VisitCheckedStatement(CheckedStatement checkedStatement)
        {
            return new FlowBlockLinks<AstNode>()
            {
                SimpleInstruction = new CfgCheckedStatement()
                {
                    Id = checkedStatement.GetId().Value,
                    NodeType = Enum.GetName(typeof(InstructionTypes), InstructionTypes.CheckedStatement),
                }
            };
        }

        /// <summary>
        /// This is the only visitor that sets IsCodeLine, and it sets it on both the record and the
        /// returned FlowBlockLinks. Every other visitor leaves both at their defaults, so comment
        /// nodes are the only ones flagged this way.
        /// </summary>
        public virtual FlowBlockLinks<AstNode> VisitComment(Comment comment)
        {
            return new FlowBlockLinks<AstNode>()
            {
                SimpleInstruction = new CfgComment()
                {
                    Id = comment.GetId().Value,
                    NodeType = Enum.GetName(typeof(InstructionTypes), InstructionTypes.Comment),
                    IsCodeLine = true
                },
                IsCodeLine = true
            };
        }

        /// <summary>
        /// Composed types such as int[] or T? are recorded by id and kind only. Their base type and
        /// specifiers are not captured.
        /// </summary>
        public virtual FlowBlockLinks<AstNode> VisitComposedType(ComposedType composedType)
        {
            return new FlowBlockLinks<AstNode>()
            {
                SimpleInstruction = new CfgComposedType()
                {
                    Id = composedType.GetId().Value,
                    NodeType = Enum.GetName(typeof(InstructionTypes), InstructionTypes.ComposedType),
                }
            };
        }

        /// <summary>
        /// The condition and both branches of a ? b : c are not converted, so calls or identifiers
        /// inside them do not appear in this record.
        /// </summary>
        public virtual FlowBlockLinks<AstNode> VisitConditionalExpression(
            ConditionalExpression conditionalExpression)
        {
            return new FlowBlockLinks<AstNode>()
            {
                SimpleInstruction = new CfgConditionalExpression()
                {
                    Id = conditionalExpression.GetId().Value,
                    NodeType = Enum.GetName(typeof(InstructionTypes), InstructionTypes.ConditionalExpression),
                }
            };
        }

        /// <summary>
        /// A generic constraint clause keeps only id and kind. The constrained parameter and its
        /// base types are not recorded.
        /// </summary>
        public virtual FlowBlockLinks<AstNode> VisitConstraint(Constraint constraint)
        {
            return new FlowBlockLinks<AstNode>()
            {
                SimpleInstruction = new CfgConstraint()
                {
                    Id = constraint.GetId().Value,
                    NodeType = Enum.GetName(typeof(InstructionTypes), InstructionTypes.Constraint)
                }
            };
        }

        /// <summary>
        /// Unlike VisitMethodDeclaration, this reads no MethodDefinition and gathers no calls from
        /// the body. A constructor record has id and kind only.
        /// </summary>
        public virtual FlowBlockLinks<AstNode> VisitConstructorDeclaration(
            ConstructorDeclaration constructorDeclaration)
        {
            return new FlowBlockLinks<AstNode>
            {
                SimpleInstruction = new CfgConstructorDeclaration()
                {
                    Id = constructorDeclaration.GetId().Value,
                    NodeType = Enum.GetName(typeof(InstructionTypes), InstructionTypes.ConstructorDeclaration),
                }
            };
        }

        /// <summary>
        /// The : base(...) or : this(...) initializer is recorded without its target or arguments.
        /// </summary>
        public virtual FlowBlockLinks<AstNode> VisitConstructorInitializer(
            ConstructorInitializer constructorInitializer)
        {
            return new FlowBlockLinks<AstNode>()
            {
                SimpleInstruction = new CfgConstructorInitializer()
                {
                    Id = constructorInitializer.GetId().Value,
                    NodeType = Enum.GetName(typeof(InstructionTypes), InstructionTypes.ConstructorInitializer),
                }
            };
        }

        /// <summary>
        /// A continue carries no loop reference, just like break.
        /// </summary>
        public virtual FlowBlockLinks<AstNode> VisitContinueStatement(ContinueStatement continueStatement)
        {
            return new FlowBlockLinks<AstNode>()
            {
                SimpleInstruction = new CfgContinueStatement()
                {
                    Id = continueStatement.GetId().Value,
                    NodeType = Enum.GetName(typeof(InstructionTypes), InstructionTypes.ContinueStatement),
                }
            };
        }

        /// <summary>
        /// Event declarations with add/remove bodies are recorded by id and kind. The accessor
        /// bodies are left to VisitAccessor.
        /// </summary>
        public virtual FlowBlockLinks<AstNode> VisitCustomEventDeclaration(
            CustomEventDeclaration customEventDeclaration)
        {
            return new FlowBlockLinks<AstNode>()
            {
                SimpleInstruction = new CfgCustomEventDeclaration()
                {
                    Id = customEventDeclaration.GetId().Value,
                    NodeType = Enum.GetName(typeof(InstructionTypes), InstructionTypes.CustomEventDeclaration),
                }
            };
        }

        /// <summary>
        /// The type in default(T) is not recorded.
        /// </summary>
        public virtual FlowBlockLinks<AstNode> VisitDefaultValueExpression(
            DefaultValueExpression defaultValueExpression)
        {
            return new FlowBlockLinks<AstNode>()
            {
                SimpleInstruction = new CfgDefaultValueExpression()
                {
                    Id = defaultValueExpression.GetId().Value,
                    NodeType = Enum.GetName(typeof(InstructionTypes), InstructionTypes.DefaultValueExpression),
                }
            };
        }

        /// <summary>
        /// Only id and kind are recorded. The delegate's signature is not captured.
        /// </summary>
        public virtual FlowBlockLinks<AstNode> VisitDelegateDeclaration(DelegateDeclaration delegateDeclaration)
        {
            return new FlowBlockLinks<AstNode>()
            {
                SimpleInstruction = new CfgDelegateDeclaration()
                {
                    Id = delegateDeclaration.GetId().Value,
                    NodeType = Enum.GetName(typeof(InstructionTypes), InstructionTypes.DelegateDeclaration),
                }
            };
        }

        /// <summary>
        /// Destructor bodies are not visited from here.
        /// </summary>
        public virtual FlowBlockLinks<AstNode> VisitDestructorDeclaration(
            DestructorDeclaration destructorDeclaration)
        {
            return new FlowBlockLinks<AstNode>()
            {
                SimpleInstruction = new CfgDestructorDeclaration()
                {
                    Id = destructorDeclaration.GetId().Value,
                    NodeType = Enum.GetName(typeof(InstructionTypes), InstructionTypes.DestructorDeclaration),
                }
            };
        }

        /// <summary>
        /// The ref or out modifier and the wrapped expression are not recorded. An argument such as
        /// out value therefore shows up in an invocation's Arguments as a record with no name.
        /// </summary>
        public virtual FlowBlockLinks<AstNode> VisitDirectionExpression(DirectionExpression directionExpression)
        {
            return new FlowBlockLinks<AstNode>()
            {
                SimpleInstruction = new CfgDirectionExpression()
                {
                    Id = directionExpression.GetId().Value,
                    NodeType = Enum.GetName(typeof(InstructionTypes), InstructionTypes.DirectionExpression),
                }
            };
        }

        /// <summary>
        /// The loop condition is not captured, unlike VisitIfElseStatement, which converts its
        /// condition into a nested record.
        /// </summary>
        public virtual FlowBlockLinks<AstNode> VisitDoWhileStatement(DoWhileStatement doWhileStatement)
        {
            return new FlowBlockLinks<AstNode>()
            {
                SimpleInstruction = new CfgDoWhileStatement()
                {
                    Id = doWhileStatement.GetId().Value,
                    NodeType = Enum.GetName(typeof(InstructionTypes), InstructionTypes.DoWhileStatement),
                }
            };
        }

        /// <summary>
        /// Documentation references carry only id and kind.
        /// </summary>
        public virtual FlowBlockLinks<AstNode> VisitDocumentationReference(
            DocumentationReference documentationReference)
        {
            return new FlowBlockLinks<AstNode>()
            {
                SimpleInstruction = new CfgDocumentationReference()
                {
                    Id = documentationReference.GetId().Value,
                    NodeType = Enum.GetName(typeof(InstructionTypes), InstructionTypes.DocumentationReference),
                }
            };
        }

        /// <summary>
        /// A lone semicolon statement still gets its own record and id.
        /// </summary>
        public virtual FlowBlockLinks<AstNode> VisitEmptyStatement(EmptyStatement emptyStatement)
        {
            return new FlowBlockLinks<AstNode>()
            {
                SimpleInstruction = new CfgEmptyStatement()
                {
                    Id = emptyStatement.GetId().Value,
                    NodeType = Enum.GetName(typeof(InstructionTypes), InstructionTypes.EmptyStatement),
                }
            };
        }

        /// <summary>
        /// Neither the member's name nor its value is recorded.
        /// </summary>
        public virtual FlowBlockLinks<AstNode> VisitEnumMemberDeclaration(
            EnumMemberDeclaration enumMemberDeclaration)
        {
            return new FlowBlockLinks<AstNode>()
            {
                SimpleInstruction = new CfgEnumMemberDeclaration()
                {
                    Id = enumMemberDeclaration.GetId().Value,
                    NodeType = Enum.GetName(typeof(InstructionTypes), InstructionTypes.EnumMemberDeclaration),
                }
            };
        }

        /// <summary>
        /// Field-like event declarations keep only id and kind. The declared event names are not
        /// captured.
        /// </summary>
        public virtual FlowBlockLinks<AstNode> VisitEventDeclaration(EventDeclaration eventDeclaration)
        {
            return new FlowBlockLinks<AstNode>()
            {
                SimpleInstruction = new CfgEventDeclaration()
                {
                    Id = eventDeclaration.GetId().Value,
                    NodeType = Enum.GetName(typeof(InstructionTypes), InstructionTypes.EventDeclaration),
                }
            };
        }

        /// <summary>
        /// The wrapped expression is not converted. For a statement such as Foo(); the call appears
        /// in a record only when the InvocationExpression is visited itself, or through a method's
        /// InvocationExpressions list.
        /// </summary>
        public virtual FlowBlockLinks<AstNode> VisitExpressionStatement(ExpressionStatement expressionStatement)
        {
            return new FlowBlockLinks<AstNode>()
            {
                SimpleInstruction = new CfgExpressionStatement()
                {
                    Id = expressionStatement.GetId().Value,
                    NodeType = Enum.GetName(typeof(InstructionTypes), InstructionTypes.ExpressionStatement),
                }
            };
        }

        /// <summary>
        /// Extern alias declarations keep only id and kind.
        /// </summary>
        public virtual FlowBlockLinks<AstNode> VisitExternAliasDeclaration(
            ExternAliasDeclaration externAliasDeclaration)
        {
            return new FlowBlockLinks<AstNode>()
            {
                SimpleInstruction = new CfgExternAliasDeclaration
                {
                    Id = externAliasDeclaration.GetId().Value,
                    NodeType = Enum.GetName(typeof(InstructionTypes), InstructionTypes.ExternAliasDeclaration),
                }
            };
        }

        /// <summary>
        /// Declared field names, their type and their initializers are not recorded.
        /// </summary>
        public virtual FlowBlockLinks<AstNode> VisitFieldDeclaration(FieldDeclaration fieldDeclaration)
        {
            return new FlowBlockLinks<AstNode>()
            {
                SimpleInstruction = new CfgFieldDeclaration()
                {
                    Id = fieldDeclaration.GetId().Value,
                    NodeType = Enum.GetName(typeof(InstructionTypes), InstructionTypes.FieldDeclaration),
                }
            };
        }

        /// <summary>
        /// Produces the same record type as VisitFieldDeclaration, so only NodeType tells a
        /// fixed-size buffer field apart from an ordinary field.
        /// </summary>
        public virtual FlowBlockLinks<AstNode> VisitFixedFieldDeclaration(
            FixedFieldDeclaration fixedFieldDeclaration)
        {
            return new FlowBlockLinks<AstNode>()
            {
                SimpleInstruction = new CfgFieldDeclaration()
                {
                    Id = fixedFieldDeclaration.GetId().Value,
                    NodeType = Enum.GetName(typeof(InstructionTypes), InstructionTypes.FixedFieldDeclaration),
                }
            };
        }

        /// <summary>
        /// The pinned variables and body of a fixed statement are not visited.
        /// </summary>
        public virtual FlowBlockLinks<AstNode> VisitFixedStatement(FixedStatement fixedStatement)
        {
            return new FlowBlockLinks<AstNode>
            {
                SimpleInstruction = new CfgFixedStatement()
                {
                    Id = fixedStatement.GetId().Value,
                    NodeType = Enum.GetName(typeof(InstructionTypes), InstructionTypes.FixedStatement),
                }
            };
        }

        /// <summary>
        /// The buffer size expression is not converted.
        /// </summary>
        public virtual FlowBlockLinks<AstNode> VisitFixedVariableInitializer(
            FixedVariableInitializer fixedVariableInitializer)
        {
            return new FlowBlockLinks<AstNode>()
            {
                SimpleInstruction = new CfgFixedVariableInitializer()
                {
                    Id = fixedVariableInitializer.GetId().Value,
                    NodeType =
                        Enum.GetName(typeof(InstructionTypes), InstructionTypes.FixedVariableInitializer),
                }
            };
        }

        /// <summary>
        /// Initializers, condition, iterators and body are all left unconverted. Only id and kind
        /// reach the record.
        /// </summary>
        public virtual FlowBlockLinks<AstNode> VisitForStatement(ForStatement forStatement)
        {
            return new FlowBlockLinks<AstNode>()
            {
                SimpleInstruction = new CfgForStatement()
                {
                    Id = forStatement.GetId().Value,
                    NodeType = Enum.GetName(typeof(InstructionTypes), InstructionTypes.ForStatement)
                }
            };
        }

        /// <summary>
        /// The loop variable, the collection expression and the body are not recorded.
        /// </summary>
        public virtual FlowBlockLinks<AstNode> VisitForeachStatement(ForeachStatement foreachStatement)
        {
            return new FlowBlockLinks<AstNode>()
            {
                SimpleInstruction = new CfgForeachStatement()
                {
                    Id = foreachStatement.GetId().Value,
                    NodeType = Enum.GetName(typeof(InstructionTypes), InstructionTypes.ForeachStatement),
                }
            };
        }

        /// <summary>
        /// The case value after goto case is not converted.
        /// </summary>
        public virtual FlowBlockLinks<AstNode> VisitGotoCaseStatement(GotoCaseStatement gotoCaseStatement)
        {
            return new FlowBlockLinks<AstNode>()
            {
                SimpleInstruction = new CfgGotoCaseStatement()
                {
                    Id = gotoCaseStatement.GetId().Value,
                    NodeType = Enum.GetName(typeof(InstructionTypes), InstructionTypes.GotoCaseStatement),
                }
            };
        }

        /// <summary>
        /// A goto default keeps only id and kind.
        /// </summary>
        public virtual FlowBlockLinks<AstNode> VisitGotoDefaultStatement(
            GotoDefaultStatement gotoDefaultStatement)
        {
            return new FlowBlockLinks<AstNode>()
            {
                SimpleInstruction = new CfgGotoDefaultStatement()
                {
                    Id = gotoDefaultStatement.GetId().Value,
                    NodeType = Enum.GetName(typeof(InstructionTypes), InstructionTypes.GotoDefaultStatement),
                }
            };
        }

        /// <summary>
        /// The label name of the goto is not recorded.
        /// </summary>
        public virtual FlowBlockLinks<AstNode> VisitGotoStatement(GotoStatement gotoStatement)
        {
            return new FlowBlockLinks<AstNode>()
            {
                SimpleInstruction = new CfgGotoStatement()
                {
                    Id = gotoStatement.GetId().Value,
                    NodeType = Enum.GetName(typeof(InstructionTypes), InstructionTypes.GotoStatement),
                }
            };
        }

        /// <summary>
        /// RelatedToken holds the raw name text of the Identifier token. This is the same kind of
        /// value GetPotentialAssignmentVariableName reads from a VariableInitializer's Identifier
        /// child.
        /// </summary>
        public virtual FlowBlockLinks<AstNode> VisitIdentifier(Identifier identifier)
        {
            return new FlowBlockLinks<AstNode>()
            {
                SimpleInstruction = new CfgIdentifier()
                {
                    Id = identifier.GetId().Value,
                    NodeType = Enum.GetName(typeof(InstructionTypes), InstructionTypes.Identifier),
                    RelatedToken = identifier.Name
                }
            };
        }

        public virtual FlowBlockLinks<AstNode> VisitIdentifierExpression(
            IdentifierExpression identifierExpression)
        {
            var result = new CfgIdentifierExpression()
            {
                Id = identifierExpression.GetId().Value,
                NodeType = Enum.GetName(typeof(InstructionTypes), InstructionTypes.IdentifierExpression),
                RelatedToken = identifierExpression.Identifier
            };

            var typeInfo = identifierExpression.Annotation<TypeInformation>();

            // For a local string s this gives FullName "System.String", Namespace "System" and
            // Name "String". Without TypeInformation, or with a null InferredType, the three
            // fields keep whatever values the record starts with.
            if (typeInfo?.InferredType != null)
            {
                result.FullName = typeInfo.InferredType.FullName;
                result.Namespace = typeInfo.InferredType.Namespace;
                result.Name = typeInfo.InferredType.Name;
            }

            return new FlowBlockLinks<AstNode> {SimpleInstruction = result};
        }

        /// <summary>
        /// Only the condition is converted. So if (x &gt; 0) yields a nested binary-operator record
        /// with RelatedToken "x". The then and else branches are not visited here.
        /// </summary>
        public virtual FlowBlockLinks<AstNode> VisitIfElseStatement(IfElseStatement ifElseStatement)
        {
            return new FlowBlockLinks<AstNode>()
            {
                SimpleInstruction = new CfgIfElseStatement()
                {
                    Id = ifElseStatement.GetId().Value,
                    NodeType = Enum.GetName(typeof(InstructionTypes), InstructionTypes.IfElseStatement),
                    Condition = ifElseStatement.Condition.AcceptVisitor(_visitors).SimpleInstruction
                }
            };
        }

        /// <summary>
        /// Indexer declarations keep only id and kind. Their parameters and accessors are not
        /// visited.
        /// </summary>
        public virtual FlowBlockLinks<AstNode> VisitIndexerDeclaration(IndexerDeclaration indexerDeclaration)
        {
            return new FlowBlockLinks<AstNode>()
            {
                SimpleInstruction = new CfgIndexerDeclaration()
                {
                    Id = indexerDeclaration.GetId().Value,
                    NodeType = Enum.GetName(typeof(InstructionTypes), InstructionTypes.IndexerDeclaration),
                }
            };
        }

        /// <summary>
        /// Converts the indexed target and each argument. So dict[key] gives an identifier record
        /// for dict as Target and one argument entry for key. A multi-index access such as grid[i,
        /// j] gives two arguments, in source order.
        /// </summary>
        public virtual FlowBlockLinks<AstNode> VisitIndexerExpression(IndexerExpression indexerExpression)
        {
            var result = new CfgIndexerExpression()
            {
                Id = indexerExpression.GetId().Value,
                NodeType = Enum.GetName(typeof(InstructionTypes), InstructionTypes.IndexerExpression),
                Target = indexerExpression.Target.AcceptVisitor(_visitors).SimpleInstruction
            };

            // Arguments are appended to the record's list in source order. The filter skips only
            // null references.
            foreach (var argument in indexerExpression.Arguments.Where(a => a != null))
            {
                result.Arguments.Add(argument.AcceptVisitor(_visitors).SimpleInstruction);
            }

            return new FlowBlockLinks<AstNode>() {SimpleInstruction = result};
        }

        /// <summary>
        /// Fills Name, FullName, DeclaringType and RelatedToken by trying three sources in turn,
        /// then converts every argument. Stage two runs only when stage one found no
        /// member-reference child. Stage three runs only when Name is still empty afterwards.
        /// </summary>
        public virtual FlowBlockLinks<AstNode> VisitInvocationExpression(
            InvocationExpression invocationExpression)
        {
            // The resolved call target. It is read only in the member-reference branch below,
            // which dereferences it and its DeclaringType without a check, so that branch expects
            // the annotation to be present.
            var methodRef = invocationExpression.Annotation<MemberReference>();

            var variableName = string.Empty;
            var methodName = string.Empty;
            var fullName = string.Empty;
            var declaringType = string.Empty;

            // Stage one uses the call target when it is a member reference, such as list.Add in list.Add(5). If
            // that child's target is a plain identifier, its name becomes RelatedToken ("list").
            // The method name, full name and declaring type come from the annotation, for example
            // Name "Add".
            var targetExpression = invocationExpression.Target as MemberReferenceExpression;
            if (targetExpression != null)
            {
                var targetExpressionIdentifier = targetExpression.Target as IdentifierExpression;
                if (targetExpressionIdentifier != null)
                {
                    variableName = targetExpressionIdentifier.Identifier ?? string.Empty;
                }

                methodName = methodRef.Name;
                fullName = methodRef.FullName;
                declaringType = methodRef.DeclaringType.FullName;
            }

            // Stage two handles a callee written as a bare identifier, as in handler(x), where no
            // member-reference child exists.
            if (targetExpression == null)
            {
                // check if identifier is call
                var targetExpressionIdentifier = invocationExpression.Children.OfType<IdentifierExpression>().FirstOrDefault();
                if (targetExpressionIdentifier != null)
                {
                    if (targetExpressionIdentifier.Identifier != null)
                    {
                        variableName = targetExpressionIdentifier.Identifier;
                    }

                    // The inferred type is the type of the called identifier. For a delegate
                    // variable, Name and FullName therefore describe the delegate type rather than
                    // a method. DeclaringType is set only when that type is nested, because
                    // otherwise its DeclaringType is null.
                    var typeInfo = targetExpressionIdentifier.Annotation<TypeInformation>();
                    if (typeInfo?.InferredType != null)
                    {
                        methodName = typeInfo.InferredType.Name;
                        fullName = typeInfo.InferredType.FullName;
                        if (typeInfo.InferredType.DeclaringType != null)
                        {
                            declaringType = typeInfo.InferredType.DeclaringType.FullName;
                        }
                    }
                }
            }

            // Stage three applies only when stages one and two left Name empty and the call target
            // itself is an identifier.
            if (string.IsNullOrEmpty(methodName) && invocationExpression.Target != null &&
                invocationExpression.Target is IdentifierExpression)
            {
                var variableReferenceAnnotation = invocationExpression.Target.Annotation<ILVariable>();

                if (variableReferenceAnnotation != null)
                {
                    variableName = variableReferenceAnnotation.Name;

                    if (variableReferenceAnnotation.Type != null)
                    {
                        methodName = variableReferenceAnnotation.Type.Name;
                        fullName = variableReferenceAnnotation.Type.FullName;
                        if (variableReferenceAnnotation.Type.DeclaringType != null)
                        {
                            declaringType = variableReferenceAnnotation.Type.DeclaringType.FullName;
                        }
                    }
                }
                else
                {
                    // The as-cast cannot give null here because the condition above required an
                    // IdentifierExpression target. The one bare name handled specially is
                    // methodof, which sets Name and FullName both to "methodof". Any other
                    // identifier leaves the name fields empty.
                    var target = invocationExpression.Target as IdentifierExpression;
                    if (target.Identifier == "methodof")
                    {
                        methodName = "methodof";
                        fullName = "methodof";
                    }
                }
            }

            // Fields that no stage assigned keep the string.Empty they started with. The record is
            // therefore built in the same shape whichever stages matched.
            var cfgInvocation = new CfgInvocationExpression()
            {
                Id = invocationExpression.GetId().Value,
                NodeType = Enum.GetName(typeof(InstructionTypes), InstructionTypes.InvocationExpression),
                Name = methodName,
                FullName = fullName,
                DeclaringType = declaringType,
                RelatedToken = variableName
            };

            // Arguments are converted in source order through _visitors, so nested calls become
            // nested CfgInvocationExpression records. For example, Log(Format(x)) yields one
            // argument entry that is itself an invocation with one identifier argument.
            foreach (var argument in invocationExpression.Arguments)
            {
                cfgInvocation.Arguments.Add(argument.AcceptVisitor(_visitors).SimpleInstruction);
            }

            return new FlowBlockLinks<AstNode>() {SimpleInstruction = cfgInvocation};
        }

        /// <summary>
        /// The operand and the tested type of an is check are not recorded.
        /// </summary>
        public virtual FlowBlockLinks<AstNode> VisitIsExpression(IsExpression isExpression)
        {
            return new FlowBlockLinks<AstNode>
            {
                SimpleInstruction = new CfgIsExpression()
                {
                    Id = isExpression.GetId().Value,
                    NodeType = Enum.GetName(typeof(InstructionTypes), InstructionTypes.IsExpression),
                }
            };
        }

        /// <summary>
        /// The label's name is not recorded, so goto targets cannot be matched by name from these
        /// records.
        /// </summary>
        public virtual FlowBlockLinks<AstNode> VisitLabelStatement(LabelStatement labelStatement)
        {
            return new FlowBlockLinks<AstNode>()
            {
                SimpleInstruction = new CfgLabelStatement()
                {
                    Id = labelStatement.GetId().Value,
                    NodeType = Enum.GetName(typeof(InstructionTypes), InstructionTypes.LabelStatement),
                }
            };
        }

        /// <summary>
        /// Converts every direct child, such as the parameter declarations and the body, in the
        /// order they are stored. An expression body becomes one nested record. A block body
        /// contributes a single block record whose statements are not converted, because
        /// VisitBlockStatement does not descend.
        /// </summary>
        public virtual FlowBlockLinks<AstNode> VisitLambdaExpression(LambdaExpression lambdaExpression)
        {
            var children = new List<SimpleCfgInstruction>();

            foreach (var child in lambdaExpression.Children)
            {
                // Each child goes to the base visitor for its own kind. For example, a parameter
                // child gives a CfgParameterDeclaration with its name when a ParameterDefinition
                // annotation is present.
                children.Add(child.AcceptVisitor(_visitors).SimpleInstruction);
            }

            return new FlowBlockLinks<AstNode>()
            {
                SimpleInstruction = new CfgLambdaExpression()
                {
                    Id = lambdaExpression.GetId().Value,
                    NodeType = Enum.GetName(typeof(InstructionTypes), InstructionTypes.LambdaExpression),
                    Children = children
                }
            };
        }

        /// <summary>
        /// Neither the locked expression nor the body is converted.
        /// </summary>
        public virtual FlowBlockLinks<AstNode> VisitLockStatement(LockStatement lockStatement)
        {
            return new FlowBlockLinks<AstNode>()
            {
                SimpleInstruction = new CfgLockStatement()
                {
                    Id = lockStatement.GetId().Value,
                    NodeType = Enum.GetName(typeof(InstructionTypes), InstructionTypes.LockStatement),
                }
            };
        }

        /// <summary>
        /// Chooses one of three ways to name the member, and the first match wins: the
        /// MemberReference annotation, then the inferred type of a cast's operand, then the syntax
        /// name with accessor prefixes stripped. In all three, RelatedToken is the ILVariable name
        /// on the target, or empty.
        /// </summary>
        public virtual FlowBlockLinks<AstNode> VisitMemberReferenceExpression(
            MemberReferenceExpression memberReferenceExpression)
        {
            var variableName = string.Empty;
            TypeReference targetType = null;

            if (memberReferenceExpression.Target != null)
            {
                // Only an ILVariable annotation supplies RelatedToken here. A target that is a
                // plain field or a type name leaves it empty, even if it is written as an
                // identifier.
                var variableReferenceAnnotation = memberReferenceExpression.Target.Annotation<ILVariable>();

                if (variableReferenceAnnotation != null)
                {
                    variableName = variableReferenceAnnotation.Name;
                }

                // For ((Foo)obj).Bar, the inferred type is taken from obj, the expression inside
                // the cast. The record therefore describes the type before the conversion, not
                // Foo.
                var castExpression = memberReferenceExpression.Target as CastExpression;

                if (castExpression?.Expression != null)
                {
                    var typeInfoCast = castExpression.Expression.Annotation<TypeInformation>();
                    if (typeInfoCast?.InferredType != null)
                    {
                        targetType = typeInfoCast.InferredType;
                    }
                }
            }

            var memberReference = memberReferenceExpression.Annotation<MemberReference>();

            // Resolved member: Name, FullName and DeclaringType come straight from the annotation.
            // MemberName keeps the raw syntax name, with null turned into an empty string.
            if (memberReference != null)
            {
                return new FlowBlockLinks<AstNode>()
                {
                    SimpleInstruction = new CfgMemberReferenceExpression()
                    {
                        Name = memberReference.Name,
                        DeclaringType = memberReference.DeclaringType.FullName,
                        FullName = memberReference.FullName,
                        Id = memberReferenceExpression.GetId().Value,
                        NodeType = Enum.GetName(typeof(InstructionTypes), InstructionTypes.MemberReferenceExpression),
                        RelatedToken = variableName,
                        MemberName = memberReferenceExpression.MemberName ?? ""
                    }
                };
            }

            // Used when there is no resolved member but the cast operand has a known type. Name,
            // FullName and DeclaringType then describe that type, not the member. DeclaringType
            // stays empty unless the type is nested.
            if (targetType != null)
            {
                return new FlowBlockLinks<AstNode>()
                {
                    SimpleInstruction = new CfgMemberReferenceExpression()
                    {
                        Name = targetType.Name ?? string.Empty,
                        DeclaringType = targetType.DeclaringType != null ? targetType.DeclaringType.FullName : string.Empty,
                        FullName = targetType.FullName ?? string.Empty,
                        Id = memberReferenceExpression.GetId().Value,
                        NodeType = Enum.GetName(typeof(InstructionTypes), InstructionTypes.MemberReferenceExpression),
                        RelatedToken = variableName,
                        MemberName = memberReferenceExpression.MemberName ?? string.Empty
                    }
                };
            }

            // Last resort: the target's own inferred type, if any, supplies the type part of
            // FullName and DeclaringType.
            var typeInfo = memberReferenceExpression.Target.Annotation<TypeInformation>();

            var memberName = memberReferenceExpression.MemberName;
            // Accessor method names lose their four-character prefix, so get_Length and set_Length
            // both become Length. A name without either prefix is used as it stands.
            if (memberName.StartsWith("get_") || memberName.StartsWith("set_"))
            {
                memberName = memberName.Substring(4);
            }

            var fullName = string.Empty;
            var declaringType = string.Empty;

            if (typeInfo?.InferredType != null)
            {
                // For a string target and member get_Length this yields FullName
                // "System.String::Length()" and DeclaringType "System.String". Without an inferred
                // type both stay empty, while Name and MemberName still hold the stripped name.
                fullName = string.Format("{0}::{1}()", typeInfo.InferredType.FullName, memberName);
                declaringType = typeInfo.InferredType.FullName;
            }

            return new FlowBlockLinks<AstNode>()
            {
                SimpleInstruction = new CfgMemberReferenceExpression()
                {
                    Id = memberReferenceExpression.GetId().Value,
                    NodeType = Enum.GetName(typeof(InstructionTypes), InstructionTypes.MemberReferenceExpression),
                    RelatedToken = variableName,
                    FullName = fullName,
                    DeclaringType = declaringType,
                    Name = memberName,
                    MemberName = memberName
                }
            };
        }

        /// <summary>
        /// Qualified type names such as Outer.Inner keep only id and kind.
        /// </summary>
        public virtual FlowBlockLinks<AstNode> VisitMemberType(MemberType memberType)
        {
            return new FlowBlockLinks<AstNode>()
            {
                SimpleInstruction = new CfgMemberType()
                {
                    Id = memberType.GetId().Value,
                    NodeType = Enum.GetName(typeof(InstructionTypes), InstructionTypes.MemberType),
                }
            };
        }

        /// <summary>
        /// Reads complexity, names and all contained calls from the MethodDefinition annotation,
        /// which is dereferenced without a check. For method Foo in class NS.Bar, Name is "Foo" and
        /// Type is "NS", the declaring type's namespace. FullName is the method's Cecil full name.
        /// Calls are gathered from every descendant, including nested lambdas and anonymous
        /// methods, and each is converted by VisitInvocationExpression.
        /// </summary>
        public virtual FlowBlockLinks<AstNode> VisitMethodDeclaration(MethodDeclaration methodDeclaration)
        {
            var methodDefinition = methodDeclaration.Annotation<MethodDefinition>();
            return new FlowBlockLinks<AstNode>()
            {
                SimpleInstruction = new CfgMethodDeclaration()
                {
                    Id = methodDeclaration.GetId().Value,
                    NodeType = Enum.GetName(typeof(InstructionTypes), InstructionTypes.MethodDeclaration),
                    CyclomaticComplexity = MonoCfgHelpers.CyclomaticComplexity(methodDefinition),
                    Name = methodDefinition.Name,
                    Type = methodDefinition.DeclaringType.Namespace,
                    FullName = methodDefinition.FullName,
                    InvocationExpressions = methodDeclaration.Descendants
                        .OfType<InvocationExpression>()
                        .Select(i => (CfgInvocationExpression) i.AcceptVisitor(_visitors).SimpleInstruction)
                        .ToList()
                }
            };
        }

        /// <summary>
        /// Named call arguments such as f(name: x) keep only id and kind. The name and the value
        /// are not recorded.
        /// </summary>
        public virtual FlowBlockLinks<AstNode> VisitNamedArgumentExpression(
            NamedArgumentExpression namedArgumentExpression)
        {
            return new FlowBlockLinks<AstNode>
            {
                SimpleInstruction = new CfgNamedArgumentExpression()
                {
                    Id = namedArgumentExpression.GetId().Value,
                    NodeType = Enum.GetName(typeof(InstructionTypes), InstructionTypes.NamedArgumentExpression),
                }
            };
        }

        /// <summary>
        /// Handles name = value pairs such as object-initializer members. It converts the value and
        /// copies any resolved method or property reference. Either, both or neither annotation may
        /// be present, and an absent one leaves its three fields as empty strings.
        /// </summary>
        public virtual FlowBlockLinks<AstNode> VisitNamedExpression(NamedExpression namedExpression)
        {
            var methodFullName = string.Empty;
            var methodDeclaringType = string.Empty;
            var methodName = string.Empty;

            var propFullName = string.Empty;
            var propDeclaringType = string.Empty;
            var propName = string.Empty;

            MethodReference methodReference = namedExpression.Annotation<MethodReference>();
            if (methodReference != null)
            {
                methodFullName = methodReference.FullName;
                methodDeclaringType = methodReference.DeclaringType.FullName;
                methodName = methodReference.Name;
            }

            PropertyReference propertyReference = namedExpression.Annotation<PropertyReference>();
            if (propertyReference != null)
            {
                propFullName = propertyReference.FullName;
                propDeclaringType = propertyReference.DeclaringType.FullName;
                propName = propertyReference.Name;
            }

            // Expression is converted recursively, so Name = "x" gives a nested primitive record
            // as Expression, while Name here holds the written member name.
            return new FlowBlockLinks<AstNode>()
            {
                SimpleInstruction = new CfgNamedExpression()
                {
                    Id = namedExpression.GetId().Value,
                    NodeType = Enum.GetName(typeof(InstructionTypes), InstructionTypes.NamedExpression),
                    Name = namedExpression.Name,
                    Expression = namedExpression.Expression.AcceptVisitor(_visitors).SimpleInstruction,
                    MethodName = methodName,
                    MethodFullName = methodFullName,
                    MethodDelcaringType = methodDeclaringType,
                    PropertyName = propName,
                    PropertyFullName = propFullName,
                    PropertyDeclaringType = propDeclaringType
                }
            };
        }

        /// <summary>
        /// Namespace declarations keep only id and kind. The types they contain are not visited
        /// from here.
        /// </summary>
        public virtual FlowBlockLinks<AstNode> VisitNamespaceDeclaration(
            NamespaceDeclaration namespaceDeclaration)
        {
            return new FlowBlockLinks<AstNode>()
            {
                SimpleInstruction = new CfgNamespaceDeclaration()
                {
                    Id = namespaceDeclaration.GetId().Value,
                    NodeType = Enum.GetName(typeof(InstructionTypes), InstructionTypes.NamespaceDeclaration),
                }
            };
        }

        /// <summary>
        /// The null literal gets its own record kind, separate from primitive literals.
        /// </summary>
        public virtual FlowBlockLinks<AstNode> VisitNullReferenceExpression(
            NullReferenceExpression nullReferenceExpression)
        {
            return new FlowBlockLinks<AstNode>()
            {
                SimpleInstruction = new CfgNullReferenceExpression()
                {
                    Id = nullReferenceExpression.GetId().Value,
                    NodeType = Enum.GetName(typeof(InstructionTypes), InstructionTypes.NullReferenceExpression),
                }
            };
        }

        /// <summary>
        /// RelatedToken names the variable the new object is stored into, as found by
        /// GetPotentialAssignmentVariableName. The constructor names come from the MethodReference
        /// annotation, so for var c = new Foo(1) the record has RelatedToken "c", Name ".ctor" and
        /// DeclaringType the created type's full name. Constructor arguments and object
        /// initializers are not converted.
        /// </summary>
        public virtual FlowBlockLinks<AstNode> VisitObjectCreateExpression(
            ObjectCreateExpression objectCreateExpression)
        {
            var methodFullName = string.Empty;
            var methodName = string.Empty;
            var declaringType = string.Empty;
            var relatedToken = GetPotentialAssignmentVariableName(objectCreateExpression);

            var methodRef = objectCreateExpression.Annotation<MethodReference>();
            // Without the annotation, the three name fields stay empty strings, while RelatedToken
            // may still be found from the surrounding assignment.
            if (methodRef != null)
            {
                methodFullName = methodRef.FullName;
                methodName = methodRef.Name;
                declaringType = methodRef.DeclaringType.FullName;
            }

            return new FlowBlockLinks<AstNode>()
            {
                SimpleInstruction = new CfgObjectCreateExpression()
                {
                    Id = objectCreateExpression.GetId().Value,
                    NodeType = Enum.GetName(typeof(InstructionTypes), InstructionTypes.ObjectCreateExpression),
                    FullName = methodFullName,
                    Name = methodName,
                    DeclaringType = declaringType,
                    RelatedToken = relatedToken
                }
            };
        }

        /// <summary>
        /// Operator declarations keep only id and kind.
        /// </summary>
        public virtual FlowBlockLinks<AstNode> VisitOperatorDeclaration(OperatorDeclaration operatorDeclaration)
        {
            return new FlowBlockLinks<AstNode>()
            {
                SimpleInstruction = new CfgOperatorDeclaration()
                {
                    Id = operatorDeclaration.GetId().Value,
                    NodeType = Enum.GetName(typeof(InstructionTypes), InstructionTypes.OperatorDeclaration),
                }
            };
        }

        /// <summary>
        /// With a ParameterDefinition annotation, the record gets the parameter's name and full
        /// type name. For example, int count gives Name "count" and FullType "System.Int32".
        /// Without the annotation, only id and kind are set.
        /// </summary>
        public virtual FlowBlockLinks<AstNode> VisitParameterDeclaration(
            ParameterDeclaration parameterDeclaration)
        {
            // The non-generic Annotation(Type) lookup followed by an as-cast gives null when no
            // ParameterDefinition is attached, which selects the bare record below.
            var parameterDefinition = parameterDeclaration.Annotation(typeof(ParameterDefinition)) as ParameterDefinition;

            if (parameterDefinition != null)
            {
                return new FlowBlockLinks<AstNode>()
                {
                    SimpleInstruction = new CfgParameterDeclaration()
                    {
                        Id = parameterDeclaration.GetId().Value,
                        NodeType = Enum.GetName(typeof(InstructionTypes), InstructionTypes.ParameterDeclaration),
                        Name = parameterDefinition.Name,
                        FullType = parameterDefinition.ParameterType.FullName
                    }
                };
            }

            return new FlowBlockLinks<AstNode>()
            {
                SimpleInstruction = new CfgParameterDeclaration()
                {
                    Id = parameterDeclaration.GetId().Value,
                    NodeType = Enum.GetName(typeof(InstructionTypes), InstructionTypes.ParameterDeclaration),
                }
            };
        }

        /// <summary>
        /// The inner expression is not converted, so (a + b) yields no nested binary-operator
        /// record.
        /// </summary>
        public virtual FlowBlockLinks<AstNode> VisitParenthesizedExpression(
            ParenthesizedExpression parenthesizedExpression)
        {
            return new FlowBlockLinks<AstNode>()
            {
                SimpleInstruction = new CfgParenthesizedExpression()
                {
                    Id = parenthesizedExpression.GetId().Value,
                    NodeType = Enum.GetName(typeof(InstructionTypes), InstructionTypes.ParenthesizedExpression),
                }
            };
        }

        /// <summary>
        /// Used for pattern-matching placeholder nodes. The Pattern argument is not read, and the
        /// record is keyed by the placeholder node's id.
        /// </summary>
        public virtual FlowBlockLinks<AstNode> VisitPatternPlaceholder(AstNode placeholder,
            Pattern pattern)
        {
            return new FlowBlockLinks<AstNode>()
            {
                SimpleInstruction = new CfgPatternPlaceholder()
                {
                    Id = placeholder.GetId().Value,
                    NodeType = Enum.GetName(typeof(InstructionTypes), InstructionTypes.PatternPlaceholder),
                }
            };
        }

        /// <summary>
        /// The pointer target and member of p-&gt;x are not recorded.
        /// </summary>
        public virtual FlowBlockLinks<AstNode> VisitPointerReferenceExpression(
            PointerReferenceExpression pointerReferenceExpression)
        {
            return new FlowBlockLinks<AstNode>()
            {
                SimpleInstruction = new CfgPointerReferenceExpression()
                {
                    Id = pointerReferenceExpression.GetId().Value,
                    NodeType = Enum.GetName(typeof(InstructionTypes), InstructionTypes.PointerReferenceExpression),
                }
            };
        }

        /// <summary>
        /// Preprocessor directives keep only id and kind, not their text.
        /// </summary>
        public virtual FlowBlockLinks<AstNode> VisitPreProcessorDirective(
            PreProcessorDirective preProcessorDirective)
        {
            return new FlowBlockLinks<AstNode>()
            {
                SimpleInstruction = new CfgPreProcessorDirective()
                {
                    Id = preProcessorDirective.GetId().Value,
                    NodeType = Enum.GetName(typeof(InstructionTypes), InstructionTypes.PreProcessorDirective),
                }
            };
        }

        /// <summary>
        /// Copies both the constant value and its literal text. Value is the boxed constant, such
        /// as the int 42 or a string, and LiteralValue is the literal's text form.
        /// </summary>
        public virtual FlowBlockLinks<AstNode> VisitPrimitiveExpression(
            PrimitiveExpression primitiveExpression)
        {
            return new FlowBlockLinks<AstNode>()
            {
                SimpleInstruction = new CfgPrimitiveExpression()
                {
                    Id = primitiveExpression.GetId().Value,
                    NodeType = Enum.GetName(typeof(InstructionTypes), InstructionTypes.PrimitiveExpression),
                    Value = primitiveExpression.Value,
                    LiteralValue = primitiveExpression.ToString()
                }
            };
        }

        /// <summary>
        /// Keyword types such as int or string are recorded without their name.
        /// </summary>
        public virtual FlowBlockLinks<AstNode> VisitPrimitiveType(PrimitiveType primitiveType)
        {
            return new FlowBlockLinks<AstNode>()
            {
                SimpleInstruction = new CfgPrimitiveType()
                {
                    Id = primitiveType.GetId().Value,
                    NodeType = Enum.GetName(typeof(InstructionTypes), InstructionTypes.PrimitiveType),
                }
            };
        }

        /// <summary>
        /// Getter and setter bodies are not visited here. Accessors get their own records through
        /// VisitAccessor when visited.
        /// </summary>
        public virtual FlowBlockLinks<AstNode> VisitPropertyDeclaration(PropertyDeclaration propertyDeclaration)
        {
            return new FlowBlockLinks<AstNode>()
            {
                SimpleInstruction = new CfgPropertyDeclaration()
                {
                    Id = propertyDeclaration.GetId().Value,
                    NodeType = Enum.GetName(typeof(InstructionTypes), InstructionTypes.PropertyDeclaration),
                }
            };
        }

        /// <summary>
        /// Query continuations (into ...) keep only id and kind.
        /// </summary>
        public virtual FlowBlockLinks<AstNode> VisitQueryContinuationClause(
            QueryContinuationClause queryContinuationClause)
        {
            return new FlowBlockLinks<AstNode>()
            {
                SimpleInstruction = new CfgQueryContinuationClause()
                {
                    Id = queryContinuationClause.GetId().Value,
                    NodeType = Enum.GetName(typeof(InstructionTypes), InstructionTypes.QueryContinuationClause)
                }
            };
        }

        /// <summary>
        /// Query syntax nodes (from, let, where, select, group, join, orderby) each get an
        /// id-and-kind record. Their clause expressions and range variables are not converted.
        /// </summary>
        public virtual FlowBlockLinks<AstNode> VisitQueryExpression(QueryExpression queryExpression)
        {
            return new FlowBlockLinks<AstNode>()
            {
                SimpleInstruction = new CfgQueryExpression()
                {
                    Id = queryExpression.GetId().Value,
                    NodeType = Enum.GetName(typeof(InstructionTypes), InstructionTypes.QueryExpression)
                }
            };
        }

        /// <summary>
        /// Produces the same record type as VisitQueryExpression, so only NodeType marks a from
        /// clause.
        /// </summary>
        public virtual FlowBlockLinks<AstNode> VisitQueryFromClause(QueryFromClause queryFromClause)
        {
            return new FlowBlockLinks<AstNode>()
            {
                SimpleInstruction = new CfgQueryExpression()
                {
                    Id = queryFromClause.GetId().Value,
                    NodeType = Enum.GetName(typeof(InstructionTypes), InstructionTypes.QueryFromClause)
                }
            };
        }

        /// <summary>
        /// The grouped projection and key are not recorded.
        /// </summary>
        public virtual FlowBlockLinks<AstNode> VisitQueryGroupClause(QueryGroupClause queryGroupClause)
        {
            return new FlowBlockLinks<AstNode>()
            {
                SimpleInstruction = new CfgQueryGroupClause()
                {
                    Id = queryGroupClause.GetId().Value,
                    NodeType = Enum.GetName(typeof(InstructionTypes), InstructionTypes.QueryGroupClause)
                }
            };
        }

        /// <summary>
        /// The join source, keys and range variable are not recorded.
        /// </summary>
        public virtual FlowBlockLinks<AstNode> VisitQueryJoinClause(QueryJoinClause queryJoinClause)
        {
            return new FlowBlockLinks<AstNode>()
            {
                SimpleInstruction = new CfgQueryJoinClause()
                {
                    Id = queryJoinClause.GetId().Value,
                    NodeType = Enum.GetName(typeof(InstructionTypes), InstructionTypes.QueryJoinClause)
                }
            };
        }

        /// <summary>
        /// The let variable and its value are not recorded.
        /// </summary>
        public virtual FlowBlockLinks<AstNode> VisitQueryLetClause(QueryLetClause queryLetClause)
        {
            return new FlowBlockLinks<AstNode>()
            {
                SimpleInstruction = new CfgQueryLetClause()
                {
                    Id = queryLetClause.GetId().Value,
                    NodeType = Enum.GetName(typeof(InstructionTypes), InstructionTypes.QueryLetClause)
                }
            };
        }

        /// <summary>
        /// Shares the let-clause record type, so NodeType is what marks an orderby clause.
        /// </summary>
        public virtual FlowBlockLinks<AstNode> VisitQueryOrderClause(QueryOrderClause queryOrderClause)
        {
            return new FlowBlockLinks<AstNode>()
            {
                SimpleInstruction = new CfgQueryLetClause()
                {
                    Id = queryOrderClause.GetId().Value,
                    NodeType = Enum.GetName(typeof(InstructionTypes), InstructionTypes.QueryOrderClause)
                }
            };
        }

        /// <summary>
        /// A single ordering keeps neither its key expression nor its direction.
        /// </summary>
        public virtual FlowBlockLinks<AstNode> VisitQueryOrdering(QueryOrdering queryOrdering)
        {
            return new FlowBlockLinks<AstNode>()
            {
                SimpleInstruction = new CfgQueryOrdering()
                {
                    Id = queryOrdering.GetId().Value,
                    NodeType = Enum.GetName(typeof(InstructionTypes), InstructionTypes.QueryOrdering)
                }
            };
        }

        /// <summary>
        /// The projected expression of select is not converted.
        /// </summary>
        public virtual FlowBlockLinks<AstNode> VisitQuerySelectClause(QuerySelectClause querySelectClause)
        {
            return new FlowBlockLinks<AstNode>()
            {
                SimpleInstruction = new CfgQuerySelectClause()
                {
                    Id = querySelectClause.GetId().Value,
                    NodeType = Enum.GetName(typeof(InstructionTypes), InstructionTypes.QuerySelectClause)
                }
            };
        }

        /// <summary>
        /// The filter condition of where is not converted, unlike the condition of an if statement.
        /// </summary>
        public virtual FlowBlockLinks<AstNode> VisitQueryWhereClause(QueryWhereClause queryWhereClause)
        {
            return new FlowBlockLinks<AstNode>()
            {
                SimpleInstruction = new CfgQueryWhereClause()
                {
                    Id = queryWhereClause.GetId().Value,
                    NodeType = Enum.GetName(typeof(InstructionTypes), InstructionTypes.QueryWhereClause)
                }
            };
        }

        /// <summary>
        /// The returned expression is not converted. A call in return Foo(); shows up only through
        /// a separate visit or a method's InvocationExpressions list.
        /// </summary>
        public virtual FlowBlockLinks<AstNode> VisitReturnStatement(ReturnStatement returnStatement)
        {
            return new FlowBlockLinks<AstNode>()
            {
                SimpleInstruction = new CfgReturnStatement()
                {
                    Id = returnStatement.GetId().Value,
                    NodeType = Enum.GetName(typeof(InstructionTypes), InstructionTypes.ReturnStatement),
                }
            };
        }

        /// <summary>
        /// Named types keep only id and kind. The type name and its type arguments are not
        /// recorded.
        /// </summary>
        public virtual FlowBlockLinks<AstNode> VisitSimpleType(SimpleType simpleType)
        {
            return new FlowBlockLinks<AstNode>()
            {
                SimpleInstruction = new CfgSimpleType()
                {
                    Id = simpleType.GetId().Value,
                    NodeType = Enum.GetName(typeof(InstructionTypes), InstructionTypes.SimpleType),
                }
            };
        }

        /// <summary>
        /// The type inside sizeof is not recorded.
        /// </summary>
        public virtual FlowBlockLinks<AstNode> VisitSizeOfExpression(SizeOfExpression sizeOfExpression)
        {
            return new FlowBlockLinks<AstNode>()
            {
                SimpleInstruction = new CfgSizeOfExpression()
                {
                    Id = sizeOfExpression.GetId().Value,
                    NodeType = Enum.GetName(typeof(InstructionTypes), InstructionTypes.SizeOfExpression),
                }
            };
        }

        /// <summary>
        /// The element type and count of stackalloc are not recorded.
        /// </summary>
        public virtual FlowBlockLinks<AstNode> VisitStackAllocExpression(
            StackAllocExpression stackAllocExpression)
        {
            return new FlowBlockLinks<AstNode>()
            {
                SimpleInstruction = new CfgStackAllocExpression()
                {
                    Id = stackAllocExpression.GetId().Value,
                    NodeType = Enum.GetName(typeof(InstructionTypes), InstructionTypes.StackAllocExpression),
                }
            };
        }

        /// <summary>
        /// The section's case labels and statements are not converted.
        /// </summary>
        public virtual FlowBlockLinks<AstNode> VisitSwitchSection(SwitchSection switchSection)
        {
            return new FlowBlockLinks<AstNode>()
            {
                SimpleInstruction = new CfgSwitchSection()
                {
                    Id = switchSection.GetId().Value,
                    NodeType = Enum.GetName(typeof(InstructionTypes), InstructionTypes.SwitchSection),
                }
            };
        }

        /// <summary>
        /// The switch expression is not captured, unlike the condition of an if statement.
        /// </summary>
        public virtual FlowBlockLinks<AstNode> VisitSwitchStatement(SwitchStatement switchStatement)
        {
            return new FlowBlockLinks<AstNode>()
            {
                SimpleInstruction = new CfgSwitchStatement()
                {
                    Id = switchStatement.GetId().Value,
                    NodeType = Enum.GetName(typeof(InstructionTypes), InstructionTypes.SwitchStatement)
                }
            };
        }

        /// <summary>
        /// The root of a tree gets a record like any other node. Its members are not visited from
        /// here.
        /// </summary>
        public virtual FlowBlockLinks<AstNode> VisitSyntaxTree(SyntaxTree syntaxTree)
        {
            return new FlowBlockLinks<AstNode>()
            {
                SimpleInstruction = new CfgSyntaxTree()
                {
                    Id = syntaxTree.GetId().Value,
                    NodeType = Enum.GetName(typeof(InstructionTypes), InstructionTypes.SyntaxTree),
                }
            };
        }

        /// <summary>
        /// A this reference carries no type, and member accesses through it rely on their own
        /// annotations.
        /// </summary>
        public virtual FlowBlockLinks<AstNode> VisitThisReferenceExpression(
            ThisReferenceExpression thisReferenceExpression)
        {
            return new FlowBlockLinks<AstNode>()
            {
                SimpleInstruction = new CfgThisReferenceExpression()
                {
                    Id = thisReferenceExpression.GetId().Value,
                    NodeType = Enum.GetName(typeof(InstructionTypes), InstructionTypes.ThisReferenceExpression),
                }
            };
        }

        /// <summary>
        /// The thrown expression is not converted, so the exception type is not recorded here.
        /// </summary>
        public virtual FlowBlockLinks<AstNode> VisitThrowStatement(ThrowStatement throwStatement)
        {
            return new FlowBlockLinks<AstNode>()
            {
                SimpleInstruction = new CfgThrowStatement()
                {
                    Id = throwStatement.GetId().Value,
                    NodeType = Enum.GetName(typeof(InstructionTypes), InstructionTypes.ThrowStatement),
                }
            };
        }

        /// <summary>
        /// The try, catch and finally blocks are not visited. Catch clauses get their own records
        /// from VisitCatchClause.
        /// </summary>
        public virtual FlowBlockLinks<AstNode> VisitTryCatchStatement(TryCatchStatement tryCatchStatement)
        {
            return new FlowBlockLinks<AstNode>()
            {
                SimpleInstruction = new CfgTryCatchStatement()
                {
                    Id = tryCatchStatement.GetId().Value,
                    NodeType = Enum.GetName(typeof(InstructionTypes), InstructionTypes.TryCatchStatement),
                }
            };
        }

        /// <summary>
        /// Class, struct, interface and enum declarations all get this same record, with no name or
        /// members.
        /// </summary>
        public virtual FlowBlockLinks<AstNode> VisitTypeDeclaration(TypeDeclaration typeDeclaration)
        {
            return new FlowBlockLinks<AstNode>()
            {
                SimpleInstruction = new CfgTypeDeclaration()
                {
                    Id = typeDeclaration.GetId().Value,
                    NodeType = Enum.GetName(typeof(InstructionTypes), InstructionTypes.TypeDeclaration),
                }
            };
        }

        /// <summary>
        /// The type inside typeof is not recorded.
        /// </summary>
        public virtual FlowBlockLinks<AstNode> VisitTypeOfExpression(TypeOfExpression typeOfExpression)
        {
            return new FlowBlockLinks<AstNode>()
            {
                SimpleInstruction = new CfgTypeOfExpression()
                {
                    Id = typeOfExpression.GetId().Value,
                    NodeType = Enum.GetName(typeof(InstructionTypes), InstructionTypes.TypeOfExpression),
                }
            };
        }

        /// <summary>
        /// Generic parameter declarations keep only id and kind.
        /// </summary>
        public virtual FlowBlockLinks<AstNode> VisitTypeParameterDeclaration(
            TypeParameterDeclaration typeParameterDeclaration)
        {
            return new FlowBlockLinks<AstNode>()
            {
                SimpleInstruction = new CfgTypeParameterDeclaration()
                {
                    Id = typeParameterDeclaration.GetId().Value,
                    NodeType = Enum.GetName(typeof(InstructionTypes), InstructionTypes.TypeParameterDeclaration),
                }
            };
        }

        /// <summary>
        /// Type references used as expressions, such as Math in Math.Max, are recorded without the
        /// type they name.
        /// </summary>
        public virtual FlowBlockLinks<AstNode> VisitTypeReferenceExpression(
            TypeReferenceExpression typeReferenceExpression)
        {
            return new FlowBlockLinks<AstNode>()
            {
                SimpleInstruction = new CfgTypeReferenceExpression()
                {
                    Id = typeReferenceExpression.GetId().Value,
                    NodeType = Enum.GetName(typeof(InstructionTypes), InstructionTypes.TypeReferenceExpression),
                }
            };
        }

        /// <summary>
        /// Neither the operator nor the operand is recorded, so i++ and !flag give records that
        /// differ only in Id.
        /// </summary>
        public virtual FlowBlockLinks<AstNode> VisitUnaryOperatorExpression(
            UnaryOperatorExpression unaryOperatorExpression)
        {
            return new FlowBlockLinks<AstNode>
            {
                SimpleInstruction = new CfgUnaryOperatorExpression()
                {
                    Id = unaryOperatorExpression.GetId().Value,
                    NodeType = Enum.GetName(typeof(InstructionTypes), InstructionTypes.UnaryOperatorExpression),
                }
            };
        }

        /// <summary>
        /// The wrapped expression of unchecked(...) is not converted.
        /// </summary>
        public virtual FlowBlockLinks<AstNode> VisitUncheckedExpression(
            UncheckedExpression uncheckedExpression)
        {
            return new FlowBlockLinks<AstNode>
            {
                SimpleInstruction = new CfgUncheckedExpression()
                {
                    Id = uncheckedExpression.GetId().Value,
                    NodeType = Enum.GetName(typeof(InstructionTypes), InstructionTypes.UncheckedExpression),
                }
            };
        }

        /// <summary>
        /// The block of an unchecked statement is not visited.
        /// </summary>
        public virtual FlowBlockLinks<AstNode> VisitUncheckedStatement(
            UncheckedStatement uncheckedStatement)
        {
            return new FlowBlockLinks<AstNode>()
            {
                SimpleInstruction = new CfgUncheckedStatement()
                {
                    Id = uncheckedStatement.GetId().Value,
                    NodeType = Enum.GetName(typeof(InstructionTypes), InstructionTypes.UncheckedStatement),
                }
            };
        }

        /// <summary>
        /// Produces the same record type as VisitUncheckedStatement, so NodeType is what marks an
        /// undocumented expression.
        /// </summary>
        public virtual FlowBlockLinks<AstNode> VisitUndocumentedExpression(
            UndocumentedExpression undocumentedExpression)
        {
            return new FlowBlockLinks<AstNode>()
            {
                SimpleInstruction = new CfgUncheckedStatement()
                {
                    Id = undocumentedExpression.GetId().Value,
                    NodeType = Enum.GetName(typeof(InstructionTypes), InstructionTypes.UndocumentedExpression),
                }
            };
        }

        /// <summary>
        /// The block of an unsafe statement is not visited.
        /// </summary>
        public virtual FlowBlockLinks<AstNode> VisitUnsafeStatement(UnsafeStatement unsafeStatement)
        {
            return new FlowBlockLinks<AstNode>()
            {
                SimpleInstruction = new CfgUnsafeStatement()
                {
                    Id = unsafeStatement.GetId().Value,
                    NodeType = Enum.GetName(typeof(InstructionTypes), InstructionTypes.UnsafeStatement),
                }
            };
        }

        /// <summary>
        /// The alias name and its target are not recorded.
        /// </summary>
        public virtual FlowBlockLinks<AstNode> VisitUsingAliasDeclaration(
            UsingAliasDeclaration usingAliasDeclaration)
        {
            return new FlowBlockLinks<AstNode>()
            {
                SimpleInstruction = new CfgUsingAliasDeclaration()
                {
                    Id = usingAliasDeclaration.GetId().Value,
                    NodeType = Enum.GetName(typeof(InstructionTypes), InstructionTypes.UsingAliasDeclaration),
                }
            };
        }

        /// <summary>
        /// The imported namespace is not recorded.
        /// </summary>
        public virtual FlowBlockLinks<AstNode> VisitUsingDeclaration(UsingDeclaration usingDeclaration)
        {
            return new FlowBlockLinks<AstNode>()
            {
                SimpleInstruction = new CfgUsingDeclaration()
                {
                    Id = usingDeclaration.GetId().Value,
                    NodeType = Enum.GetName(typeof(InstructionTypes), InstructionTypes.UsingDeclaration),
                }
            };
        }

        /// <summary>
        /// The resource acquisition and the body of a using statement are not converted.
        /// </summary>
        public virtual FlowBlockLinks<AstNode> VisitUsingStatement(UsingStatement usingStatement)
        {
            return new FlowBlockLinks<AstNode>()
            {
                SimpleInstruction = new CfgUsingStatement()
                {
                    Id = usingStatement.GetId().Value,
                    NodeType = Enum.GetName(typeof(InstructionTypes), InstructionTypes.UsingStatement),
                }
            };
        }

        /// <summary>
        /// Records the declared type's full name from the TypeReference annotation on the Type
        /// node, plus all declared names in order. For example, int a, b = 2; gives Names ["a",
        /// "b"] and FullName "System.Int32". Initial values are not converted here, because each
        /// VariableInitializer has its own visitor. Without the annotation, FullName stays empty.
        /// </summary>
        public virtual FlowBlockLinks<AstNode> VisitVariableDeclarationStatement(
            VariableDeclarationStatement variableDeclarationStatement)
        {
            var typeRef = variableDeclarationStatement.Type.Annotation<TypeReference>();
            var fullTypeName = string.Empty;

            if (typeRef != null)
            {
                fullTypeName = typeRef.FullName;
            }

            return new FlowBlockLinks<AstNode>()
            {
                SimpleInstruction = new CfgVariableDeclarationStatement()
                {
                    Id = variableDeclarationStatement.GetId().Value,
                    NodeType = Enum.GetName(typeof(InstructionTypes), InstructionTypes.VariableDeclarationStatement),
                    Names = variableDeclarationStatement.Variables.Select(v => v.Name).ToList(),
                    FullName = fullTypeName
                }
            };
        }

        /// <summary>
        /// Pairs the declared name with its converted initial value. For example, string s = Get();
        /// gives RelatedToken "s" and an invocation record as Initializer. int n; gives a null
        /// Initializer, because the missing initializer is a null-object node.
        /// </summary>
        public virtual FlowBlockLinks<AstNode> VisitVariableInitializer(
            VariableInitializer variableInitializer)
        {
            var expression = variableInitializer.Initializer;

            var name = variableInitializer.Name;

            SimpleCfgInstruction cfgExpression = null;

            if (!expression.IsNull)
            {
                cfgExpression = expression.AcceptVisitor(_visitors).SimpleInstruction;
            }

            return new FlowBlockLinks<AstNode>()
            {
                SimpleInstruction = new CfgVariableInitializer()
                {
                    Id = variableInitializer.GetId().Value,
                    NodeType = Enum.GetName(typeof(InstructionTypes), InstructionTypes.VariableInitializer),
                    Initializer = cfgExpression,
                    RelatedToken = name
                }
            };
        }

        /// <summary>
        /// Neither the loop condition nor the body of a while loop is converted.
        /// </summary>
        public virtual FlowBlockLinks<AstNode> VisitWhileStatement(WhileStatement whileStatement)
        {
            return new FlowBlockLinks<AstNode>()
            {
                SimpleInstruction = new CfgWhileStatement()
                {
                    Id = whileStatement.GetId().Value,
                    NodeType = Enum.GetName(typeof(InstructionTypes), InstructionTypes.WhileStatement)
                }
            };
        }

        /// <summary>
        /// A yield break keeps only id and kind.
        /// </summary>
        public virtual FlowBlockLinks<AstNode> VisitYieldBreakStatement(
            YieldBreakStatement yieldBreakStatement)
        {
            return new FlowBlockLinks<AstNode>
            {
                SimpleInstruction = new CfgYieldBreakStatement()
                {
                    Id = yieldBreakStatement.GetId().Value,
                    NodeType = Enum.GetName(typeof(InstructionTypes), InstructionTypes.YieldBreakStatement),
                }
            };
        }

        /// <summary>
        /// The yielded expression is not converted.
        /// </summary>
        public virtual FlowBlockLinks<AstNode> VisitYieldReturnStatement(YieldReturnStatement yieldReturnStatement)
        {
            return new FlowBlockLinks<AstNode>()
            {
                SimpleInstruction = new CfgYieldReturnStatement()
                {
                    Id = yieldReturnStatement.GetId().Value,
                    NodeType = Enum.GetName(typeof(InstructionTypes), InstructionTypes.YieldReturnStatement)
                }
            };
        }

        /// <summary>
        /// Node kinds of the newer syntax tree that NRefactory did not have (tuples, patterns,
        /// switch expressions, local functions, interpolated strings and the like) keep only id and
        /// kind; NodeType is the node's class name.
        /// </summary>
        private static FlowBlockLinks<AstNode> VisitNewerNode(AstNode node)
        {
            return new FlowBlockLinks<AstNode>()
            {
                SimpleInstruction = new SimpleCfgInstruction()
                {
                    Id = node.GetId().Value,
                    NodeType = node.GetType().Name
                }
            };
        }

        public virtual FlowBlockLinks<AstNode> VisitDeclarationExpression(DeclarationExpression declarationExpression)
        {
            return VisitNewerNode(declarationExpression);
        }

        public virtual FlowBlockLinks<AstNode> VisitExtensionDeclaration(ExtensionDeclaration extensionDeclaration)
        {
            return VisitNewerNode(extensionDeclaration);
        }

        public virtual FlowBlockLinks<AstNode> VisitFunctionPointerType(FunctionPointerAstType functionPointerAstType)
        {
            return VisitNewerNode(functionPointerAstType);
        }

        public virtual FlowBlockLinks<AstNode> VisitInterpolatedStringExpression(InterpolatedStringExpression interpolatedStringExpression)
        {
            return VisitNewerNode(interpolatedStringExpression);
        }

        public virtual FlowBlockLinks<AstNode> VisitInterpolatedStringText(InterpolatedStringText interpolatedStringText)
        {
            return VisitNewerNode(interpolatedStringText);
        }

        public virtual FlowBlockLinks<AstNode> VisitInterpolation(Interpolation interpolation)
        {
            return VisitNewerNode(interpolation);
        }

        public virtual FlowBlockLinks<AstNode> VisitInvocationType(InvocationAstType invocationAstType)
        {
            return VisitNewerNode(invocationAstType);
        }

        public virtual FlowBlockLinks<AstNode> VisitLocalFunctionDeclarationStatement(LocalFunctionDeclarationStatement localFunctionDeclarationStatement)
        {
            return VisitNewerNode(localFunctionDeclarationStatement);
        }

        public virtual FlowBlockLinks<AstNode> VisitOutVarDeclarationExpression(OutVarDeclarationExpression outVarDeclarationExpression)
        {
            return VisitNewerNode(outVarDeclarationExpression);
        }

        public virtual FlowBlockLinks<AstNode> VisitParenthesizedVariableDesignation(ParenthesizedVariableDesignation parenthesizedVariableDesignation)
        {
            return VisitNewerNode(parenthesizedVariableDesignation);
        }

        public virtual FlowBlockLinks<AstNode> VisitRecursivePatternExpression(RecursivePatternExpression recursivePatternExpression)
        {
            return VisitNewerNode(recursivePatternExpression);
        }

        public virtual FlowBlockLinks<AstNode> VisitSingleVariableDesignation(SingleVariableDesignation singleVariableDesignation)
        {
            return VisitNewerNode(singleVariableDesignation);
        }

        public virtual FlowBlockLinks<AstNode> VisitSwitchExpression(SwitchExpression switchExpression)
        {
            return VisitNewerNode(switchExpression);
        }

        public virtual FlowBlockLinks<AstNode> VisitSwitchExpressionSection(SwitchExpressionSection switchExpressionSection)
        {
            return VisitNewerNode(switchExpressionSection);
        }

        public virtual FlowBlockLinks<AstNode> VisitThrowExpression(ThrowExpression throwExpression)
        {
            return VisitNewerNode(throwExpression);
        }

        public virtual FlowBlockLinks<AstNode> VisitTupleExpression(TupleExpression tupleExpression)
        {
            return VisitNewerNode(tupleExpression);
        }

        public virtual FlowBlockLinks<AstNode> VisitTupleType(TupleAstType tupleAstType)
        {
            return VisitNewerNode(tupleAstType);
        }

        public virtual FlowBlockLinks<AstNode> VisitTupleTypeElement(TupleTypeElement tupleTypeElement)
        {
            return VisitNewerNode(tupleTypeElement);
        }

        public virtual FlowBlockLinks<AstNode> VisitWithInitializerExpression(WithInitializerExpression withInitializerExpression)
        {
            return VisitNewerNode(withInitializerExpression);
        }

        #endregion

        /// <summary>
        /// Finds the variable a value is stored into by walking up the node's parents. The walk
        /// stops at the first assignment with an identifier child, the first variable initializer
        /// with a name, or the enclosing method or anonymous method, whichever comes first. It
        /// returns an empty string when none is found, including for a node with no parent.
        /// </summary>
        private static string GetPotentialAssignmentVariableName(AstNode astNode)
        {
            var relatedToken = string.Empty;

            var parent = astNode.Parent;

            while (parent != null)
            {
                // Stopping at a method or anonymous-method boundary keeps a creation inside a
                // delegate body from being tied to an assignment that holds the whole delegate.
                // Lambdas are not boundaries, so the walk continues through them.
                if (parent is MethodDeclaration || parent is AnonymousMethodExpression)
                {
                    break;
                }

                // Only direct IdentifierExpression children count. So x = new Foo() gives "x",
                // while obj.Prop = new Foo() has no such child, and the walk continues past this
                // assignment to outer nodes.
                if (parent is AssignmentExpression)
                {
                    var potentialIdentifier = parent.Children.OfType<IdentifierExpression>().FirstOrDefault();

                    if (potentialIdentifier != null)
                    {
                        relatedToken = potentialIdentifier.Identifier;
                        break;
                    }
                }

                // For var c = new Foo(), the initializer's Identifier child yields "c". Nested
                // creations match too: new Foo() inside var w = Wrap(new Foo()) also yields "w",
                // because the walk passes through the call.
                if (parent is VariableInitializer)
                {
                    var potentialIdentifier = parent.Children.OfType<Identifier>().FirstOrDefault();

                    if (potentialIdentifier != null)
                    {
                        relatedToken = potentialIdentifier.Name;
                        break;
                    }
                }

                // Nodes of any other kind, such as calls, casts or statements, are passed through
                // on the way up.
                parent = parent.Parent;
            }

            return relatedToken;
        }

        /// <summary>
        /// Not virtual, so a subclass cannot replace it. An error node yields null instead of a
        /// FlowBlockLinks.
        /// </summary>
        public FlowBlockLinks<AstNode> VisitErrorNode(AstNode errorNode)
        {
            return null;
        }

        /// <summary>
        /// Null-object nodes likewise yield null instead of a record.
        /// </summary>
        public FlowBlockLinks<AstNode> VisitNullNode(AstNode nullNode)
        {
            return null;
        }

        /// <summary>
        /// Created when the class is first used and shared by all instances. It serves every nested
        /// conversion in the visitors above. Because it is a base-class instance, it always runs
        /// the implementations in this class, whatever type the outer visitor is.
        /// </summary>
        private static MonoAstVisitorsBase _visitors = new MonoAstVisitorsBase();
    }
}
