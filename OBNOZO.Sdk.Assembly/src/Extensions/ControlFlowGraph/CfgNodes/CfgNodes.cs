using OBNOZO.Sdk.Model.Extensions.ControlFlowGraph;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace OBNOZO.Sdk.Model.Extensions.ControlFlowGraph.CfgNodes
{
    public class CfgFixedVariableInitializer : SimpleCfgInstruction
    {
    }

    public class CfgForeachStatement : SimpleCfgInstruction
    {
    }

    public class CfgForStatement : SimpleCfgInstruction
    {
    }

    public class CfgGotoCaseStatement : SimpleCfgInstruction
    {
    }

    public class CfgGotoDefaultStatement : SimpleCfgInstruction
    {
    }

    public class CfgGotoStatement : SimpleCfgInstruction
    {
    }

    public class CfgIdentifier : SimpleCfgInstruction
    {
    }

    /// <summary>
    /// Carries Name, Namespace and FullName strings, which Equals compares, and an Arguments list,
    /// which it does not.
    /// </summary>
    public class CfgIdentifierExpression : SimpleCfgInstruction
    {
        /// <summary>
        /// Starts empty rather than null, so callers can add to it at once.
        /// </summary>
        [XmlIgnore]
        public List<SimpleCfgInstruction> Arguments = new List<SimpleCfgInstruction>();

        [XmlIgnore]
        public string Name { get; set; }

        [XmlIgnore]
        public string Namespace { get; set; }

        [XmlIgnore]
        public string FullName { get; set; }

        /// <summary>
        /// Matches only when other is a CfgIdentifierExpression, base.Equals holds, and each of the
        /// three strings that is non-null on other equals the same string here. A null on other
        /// skips that check, so a node with only Name = "Foo" set matches any identifier named Foo,
        /// whatever its namespace. Because the checks are driven by other, a.Equals(b) and
        /// b.Equals(a) can give different answers.
        /// </summary>
        public override bool Equals(SimpleCfgInstruction other)
        {
            var otherCfgIdentifierExpression = other as CfgIdentifierExpression;

            if (otherCfgIdentifierExpression == null)
            {
                return false;
            }


            // Every later check is folded in with &=, so one mismatch makes the result false and
            // no later check can turn it back to true.
            bool returnValue = base.Equals(other);

            if (otherCfgIdentifierExpression.Name != null)
            {
                returnValue &= otherCfgIdentifierExpression.Name.Equals(Name);
            }

            if (otherCfgIdentifierExpression.Namespace != null)
            {
                returnValue &= otherCfgIdentifierExpression.Namespace.Equals(Namespace);
            }

            if (otherCfgIdentifierExpression.FullName != null)
            {
                returnValue &= otherCfgIdentifierExpression.FullName.Equals(FullName);
            }


            return returnValue;
        }
    }

    public class CfgIfElseStatement : SimpleCfgInstruction
    {
        [XmlIgnore]
        public SimpleCfgInstruction Condition;

        /// <summary>
        /// Returns false for any node that is not an if/else node. Otherwise it combines
        /// base.Equals with a comparison of the Condition nodes, made only when other has a
        /// Condition. That comparison calls the condition's own Equals override, so it recurses
        /// into the condition subtree with other's condition acting as the pattern.
        /// </summary>
        public override bool Equals(SimpleCfgInstruction other)
        {
            CfgIfElseStatement otherIfElse = other as CfgIfElseStatement;

            if(otherIfElse == null)
            {
                return false;
            }

            bool returnValue = base.Equals(other);

            if (otherIfElse.Condition != null)
            {
                returnValue &= Condition.Equals(otherIfElse.Condition);
            }

            return returnValue;
        }
    }

    public class CfgIndexerDeclaration : SimpleCfgInstruction
    {
    }

    public class CfgIndexerExpression : SimpleCfgInstruction
    {
        /// <summary>
        /// The backing list starts empty, and the setter can replace it with any list. Equals skips
        /// the argument comparison whenever other's list is null.
        /// </summary>
        private List<SimpleCfgInstruction> _arguments = new List<SimpleCfgInstruction>();

        [XmlIgnore]
        public SimpleCfgInstruction Target { get; set; }

        [XmlIgnore]
        public List<SimpleCfgInstruction> Arguments
        {
            get
            {
                return this._arguments;
            }
            set
            {
                this._arguments = value;
            }
        }
        /// <summary>
        /// Matches when other is an indexer node, base.Equals holds, and the targets match when
        /// other has a target. When other has an argument list, both lists must also have the same
        /// count and match pair by pair, position by position.
        /// </summary>
        public override bool Equals(SimpleCfgInstruction other)
        {
            CfgIndexerExpression otherCfgIndexerExpression = other as CfgIndexerExpression;

            if (otherCfgIndexerExpression == null)
            {
                return false;
            }
            bool returnValue = base.Equals(other);

            if (otherCfgIndexerExpression.Target != null)
            {
                returnValue &= Target.Equals(otherCfgIndexerExpression.Target);
            }

            if (otherCfgIndexerExpression.Arguments != null)
            {
                // A different argument count makes returnValue false at once, so the loop below is
                // never entered.
                var isEquals = otherCfgIndexerExpression.Arguments.Count() == this.Arguments.Count();
                returnValue &= isEquals;
                if (returnValue && this.Arguments.Count() > 0)
                {
                    // The loop walks from the last index down to 0 and stops at the first
                    // mismatch. For example, with three arguments it compares index 2, then 1,
                    // then 0.
                    var index = this.Arguments.Count();
                    do
                    {
                        index--;
                        isEquals = this.Arguments[index].Equals(otherCfgIndexerExpression.Arguments[index]);
                        returnValue &= isEquals;
                    }
                    while (index > 0 && returnValue);
                }
            }

            return returnValue;
        }

    }

    public class CfgInvocationExpression : SimpleCfgInstruction
    {
        /// <summary>
        /// These three flags keep values assigned through the properties. They are read back only
        /// while Name is null, because a non-null Name overwrites them on every get.
        /// </summary>
        private bool _isAccessor = false;

        private bool _isSetter = false;

        private bool _isGetter = false;

        /// <summary>
        /// Starts empty, and Equals does not read it.
        /// </summary>
        [XmlIgnore]
        public List<SimpleCfgInstruction> Arguments = new List<SimpleCfgInstruction>();

        [XmlIgnore]
        public string Name { get; set; }

        [XmlIgnore]
        public string DeclaringType { get; set; }

        [XmlIgnore]
        public string FullName { get; set; }

        /// <summary>
        /// Derived from Name whenever Name is set: "get_Count" and "set_Count" give true, "Count"
        /// gives false. A value assigned here survives only while Name is null.
        /// </summary>
        [XmlIgnore]
        public bool IsAccessor
        {
            get
            {
                if (Name != null)
                {
                    this._isAccessor = Name.StartsWith("get_") || Name.StartsWith("set_");
                }
                return _isAccessor;
            }
            set
            {
                this._isAccessor = value;
            }
        }

        /// <summary>
        /// Same rule with only the set_ prefix: "set_Title" gives true and "get_Title" gives false.
        /// </summary>
        [XmlIgnore]
        public bool IsSetter
        {
            get
            {
                if (Name != null)
                {
                    this._isSetter = Name.StartsWith("set_");
                }
                return this._isSetter;
            }
            set
            {
                this._isSetter = value;
            }
        }

        /// <summary>
        /// Same rule with only the get_ prefix.
        /// </summary>
        [XmlIgnore]
        public bool IsGetter
        {
            get
            {
                if (Name != null)
                {
                    this._isGetter = Name.StartsWith("get_");
                }
                return this._isGetter;
            }
            set
            {
                this._isGetter = value;
            }
        }

        /// <summary>
        /// Compares Name, DeclaringType and FullName in the same way as the identifier node, each
        /// only when the field is set on other, and then compares the three accessor flags.
        /// </summary>
        public override bool Equals(SimpleCfgInstruction other)
        {
            var otherInvocationEx = other as CfgInvocationExpression;

            if(otherInvocationEx == null)
            {
                return false;
            }

            bool returnValue = base.Equals(other);

            if (otherInvocationEx.Name != null)
            {
                returnValue &= otherInvocationEx.Name.Equals(Name);
            }
            if (otherInvocationEx.DeclaringType != null)
            {
                returnValue &= otherInvocationEx.DeclaringType.Equals(DeclaringType);
            }
            if (otherInvocationEx.FullName != null)
            {
                returnValue &= otherInvocationEx.FullName.Equals(FullName);
            }
            // Each flag is checked only when it is true on other. For other.Name = "get_Title",
            // other.IsAccessor and other.IsGetter are true, so this node must report both as well.
            // A false flag on other never excludes a match, so a pattern without an accessor name
            // accepts getters, setters and plain calls alike.
            if (otherInvocationEx.IsAccessor)
            {
                returnValue &= otherInvocationEx.IsAccessor.Equals(IsAccessor);
            }
            if (otherInvocationEx.IsSetter)
            {
                returnValue &= otherInvocationEx.IsSetter.Equals(IsSetter);
            }
            if (otherInvocationEx.IsGetter)
            {
                returnValue &= otherInvocationEx.IsGetter.Equals(IsGetter);
            }


            return returnValue;
        }
    }

    public class CfgIsExpression : SimpleCfgInstruction
    {
    }

    public class CfgLabelStatement : SimpleCfgInstruction
    {
    }

    public class CfgLambdaExpression : SimpleCfgInstruction
    {
        /// <summary>
        /// Unlike the other lists in this file, Children starts null. The class defines no Equals
        /// override of its own.
        /// </summary>
        [XmlIgnore]
        public List<SimpleCfgInstruction> Children;
    }

    public class CfgLockStatement : SimpleCfgInstruction
    {
    }

    public class CfgMemberReferenceExpression : SimpleCfgInstruction
    {
        [XmlIgnore]
        public string Name { get; set; }

        [XmlIgnore]
        public string DeclaringType { get; set; }

        [XmlIgnore]
        public string FullName { get; set; }

        [XmlIgnore]
        public string MemberName { get; set; }

        /// <summary>
        /// Applies the same other-driven rule to Name, MemberName, DeclaringType and FullName. For
        /// example, a pattern with only MemberName set matches any member reference with that
        /// member name.
        /// </summary>
        public override bool Equals(SimpleCfgInstruction other)
        {
            var otherMemberRef = other as CfgMemberReferenceExpression;

            if (otherMemberRef == null)
            {
                return false;
            }

            bool returnValue = base.Equals(other);

            if (otherMemberRef.Name != null)
            {
                returnValue &= otherMemberRef.Name.Equals(Name);
            }
            if (otherMemberRef.MemberName != null)
            {
                returnValue &= otherMemberRef.MemberName.Equals(MemberName);
            }
            if (otherMemberRef.DeclaringType != null)
            {
                returnValue &= otherMemberRef.DeclaringType.Equals(DeclaringType);
            }
            if (otherMemberRef.FullName != null)
            {
                returnValue &= otherMemberRef.FullName.Equals(FullName);
            }

            return returnValue;
        }
    }

    public class CfgMemberType : SimpleCfgInstruction
    {
    }

    /// <summary>
    /// Also implements ICfgMethod. It holds the invocations gathered for a method, a complexity
    /// figure and naming strings, all marked XmlIgnore.
    /// </summary>
    public class CfgMethodDeclaration : SimpleCfgInstruction, ICfgMethod
    {
        /// <summary>
        /// Starts empty, so invocations can be appended without a null check.
        /// </summary>
        [XmlIgnore]
        public List<CfgInvocationExpression> InvocationExpressions = new List<CfgInvocationExpression>();

        [XmlIgnore]
        public int CyclomaticComplexity { get; set; }

        [XmlIgnore]
        public string Name { get; set; }

        [XmlIgnore]
        public string DeclaringType { get; set; }

        [XmlIgnore]
        public string FullName { get; set; }

        [XmlIgnore]
        public string Type { get; set; }

        public override bool Equals(SimpleCfgInstruction other)
        {
            var otherMethod = other as CfgMethodDeclaration;

            if (otherMethod == null)
            {
                return false;
            }

            bool returnValue = base.Equals(other);

            if (otherMethod.Name != null)
            {
                returnValue &= otherMethod.Name.Equals(Name);
            }
            if (otherMethod.DeclaringType != null)
            {
                returnValue &= otherMethod.DeclaringType.Equals(DeclaringType);
            }
            if (otherMethod.FullName != null)
            {
                returnValue &= otherMethod.FullName.Equals(FullName);
            }


            return returnValue;
        }
    }

    public class CfgNamedArgumentExpression : SimpleCfgInstruction
    {
    }

    public class CfgNamedExpression : SimpleCfgInstruction
    {
        [XmlIgnore]
        public SimpleCfgInstruction Expression { get; set; }

        [XmlIgnore]
        public string Name;

        [XmlIgnore]
        public string MethodFullName;

        [XmlIgnore]
        public string MethodName;

        [XmlIgnore]
        public string MethodDelcaringType;

        [XmlIgnore]
        public string PropertyFullName;

        [XmlIgnore]
        public string PropertyName;

        [XmlIgnore]
        public string PropertyDeclaringType;

        /// <summary>
        /// Compares Name, the three Method fields and the three Property fields, each only when the
        /// field is set on other. It then compares the Expression subtree through that node's own
        /// Equals when other has one.
        /// </summary>
        public override bool Equals(SimpleCfgInstruction other)
        {
            var otherNamed = other as CfgNamedExpression;

            if (otherNamed == null)
            {
                return false;
            }

            bool returnValue = base.Equals(other);

            if (otherNamed.Name != null)
            {
                returnValue &= otherNamed.Name.Equals(Name);
            }
            if (otherNamed.MethodFullName != null)
            {
                returnValue &= otherNamed.MethodFullName.Equals(MethodFullName);
            }
            if (otherNamed.MethodName != null)
            {
                returnValue &= otherNamed.MethodName.Equals(MethodName);
            }
            if (otherNamed.MethodDelcaringType != null)
            {
                returnValue &= otherNamed.MethodDelcaringType.Equals(MethodDelcaringType);
            }

            if (otherNamed.PropertyFullName != null)
            {
                returnValue &= otherNamed.PropertyFullName.Equals(PropertyFullName);
            }
            if (otherNamed.PropertyDeclaringType != null)
            {
                returnValue &= otherNamed.PropertyDeclaringType.Equals(PropertyDeclaringType);
            }
            if (otherNamed.PropertyName != null)
            {
                returnValue &= otherNamed.PropertyName.Equals(PropertyName);
            }
            if (otherNamed.Expression != null)
            {
                returnValue &= Expression.Equals(otherNamed.Expression);
            }

            return returnValue;
        }
    }

    public class CfgNamespaceDeclaration : SimpleCfgInstruction
    {
    }

    public class CfgNewLineNode : SimpleCfgInstruction
    {
    }

    public class CfgNullReferenceExpression : SimpleCfgInstruction
    {
    }

    public class CfgObjectCreateExpression : SimpleCfgInstruction
    {
        /// <summary>
        /// These three fields have no XmlIgnore, so XmlSerializer writes them out, unlike the
        /// fields of the other node classes.
        /// </summary>
        public string FullName;

        public string Name;

        public string DeclaringType;

        /// <summary>
        /// Applies the same other-driven comparison to Name, DeclaringType and FullName.
        /// </summary>
        public override bool Equals(SimpleCfgInstruction other)
        {
            var otherObjEx = other as CfgObjectCreateExpression;

            if (otherObjEx == null)
            {
                return false;
            }

            bool returnValue = base.Equals(other);

            if (otherObjEx.Name != null)
            {
                returnValue &= otherObjEx.Name.Equals(Name);
            }
            if (otherObjEx.DeclaringType != null)
            {
                returnValue &= otherObjEx.DeclaringType.Equals(DeclaringType);
            }
            if (otherObjEx.FullName != null)
            {
                returnValue &= otherObjEx.FullName.Equals(FullName);
            }


            return returnValue;
        }
    }

    public class CfgOperatorDeclaration : SimpleCfgInstruction
    {
    }

    /// <summary>
    /// Defines no Equals override, so the code in this class never compares Name and FullType.
    /// </summary>
    public class CfgParameterDeclaration : SimpleCfgInstruction
    {
        [XmlIgnore]
        public string Name { get; set; }

        [XmlIgnore]
        public string FullType { get; set; }
    }

    public class CfgParenthesizedExpression : SimpleCfgInstruction
    {
    }

    public class CfgPatternPlaceholder : SimpleCfgInstruction
    {
    }

    public class CfgPointerReferenceExpression : SimpleCfgInstruction
    {
    }

    public class CfgPreProcessorDirective : SimpleCfgInstruction
    {
    }

    public class CfgPrimitiveExpression : SimpleCfgInstruction
    {
        /// <summary>
        /// Value is compared with object.Equals on the boxed value, so literals of different types
        /// do not match: int 1 and long 1 compare unequal.
        /// </summary>
        [XmlIgnore]
        public object Value { get; set; }
        [XmlIgnore]
        public string LiteralValue { get; set; }

        /// <summary>
        /// Checks Value and LiteralValue only when each is set on other. A pattern with both null
        /// matches any primitive that passes base.Equals.
        /// </summary>
        public override bool Equals(SimpleCfgInstruction other)
        {
            var otherPrim = other as CfgPrimitiveExpression;

            if (otherPrim == null)
            {
                return false;
            }

            bool returnValue = base.Equals(other);

            if (otherPrim.Value != null)
            {
                returnValue &= otherPrim.Value.Equals(Value);
            }
            if (otherPrim.LiteralValue != null)
            {
                returnValue &= otherPrim.LiteralValue.Equals(LiteralValue);
            }

            return returnValue;
        }
    }

    public class CfgPrimitiveType : SimpleCfgInstruction
    {
    }

    public class CfgPropertyDeclaration : SimpleCfgInstruction
    {
    }

    public class CfgQueryContinuationClause : SimpleCfgInstruction
    {
    }

    public class CfgQueryExpression : SimpleCfgInstruction
    {
    }

    public class CfgQueryFromClause : SimpleCfgInstruction
    {
    }

    public class CfgQueryGroupClause : SimpleCfgInstruction
    {
    }

    public class CfgQueryJoinClause : SimpleCfgInstruction
    {
    }

    public class CfgQueryLetClause : SimpleCfgInstruction
    {
    }

    public class CfgQueryOrderClause : SimpleCfgInstruction
    {
    }

    public class CfgQueryOrdering : SimpleCfgInstruction
    {
    }

    public class CfgQuerySelectClause : SimpleCfgInstruction
    {
    }

    public class CfgQueryWhereClause : SimpleCfgInstruction
    {
    }

    public class CfgReturnStatement : SimpleCfgInstruction
    {
    }

    public class CfgSimpleType : SimpleCfgInstruction
    {
    }

    public class CfgSizeOfExpression : SimpleCfgInstruction
    {
    }

    public class CfgStackAllocExpression : SimpleCfgInstruction
    {
    }

    public class CfgSwitchSection : SimpleCfgInstruction
    {
    }

    public class CfgSwitchStatement : SimpleCfgInstruction
    {
    }

    public class CfgSyntaxTree : SimpleCfgInstruction
    {
    }

    public class CfgTextNode : SimpleCfgInstruction
    {
    }

    public class CfgThisReferenceExpression : SimpleCfgInstruction
    {
    }

    public class CfgThrowStatement : SimpleCfgInstruction
    {
    }

    public class CfgTryCatchStatement : SimpleCfgInstruction
    {
    }

    public class CfgTypeDeclaration : SimpleCfgInstruction
    {
    }

    public class CfgTypeOfExpression : SimpleCfgInstruction
    {
    }

    public class CfgTypeParameterDeclaration : SimpleCfgInstruction
    {
    }

    public class CfgTypeReferenceExpression : SimpleCfgInstruction
    {
    }

    public class CfgUnaryOperatorExpression : SimpleCfgInstruction
    {
    }

    public class CfgUncheckedExpression : SimpleCfgInstruction
    {
    }

    public class CfgUncheckedStatement : SimpleCfgInstruction
    {
    }

    public class CfgUndocumentedExpression : SimpleCfgInstruction
    {
    }

    public class CfgUnsafeStatement : SimpleCfgInstruction
    {
    }

    public class CfgUsingAliasDeclaration : SimpleCfgInstruction
    {
    }

    public class CfgUsingDeclaration : SimpleCfgInstruction
    {
    }

    public class CfgUsingStatement : SimpleCfgInstruction
    {
    }

    public class CfgVariableDeclarationStatement : SimpleCfgInstruction
    {
        /// <summary>
        /// Both fields are initialized, so neither is null on a new node. Neither is marked
        /// XmlIgnore, so XmlSerializer writes both.
        /// </summary>
        public List<string> Names = new List<string>();

        public string FullName = string.Empty;
    }

    public class CfgVariableInitializer : SimpleCfgInstruction
    {
        [XmlIgnore]
        public SimpleCfgInstruction Initializer;


        /// <summary>
        /// Compares the Initializer subtrees through the initializer's own Equals when other has
        /// one. Otherwise base.Equals decides alone.
        /// </summary>
        public override bool Equals(SimpleCfgInstruction other)
        {
            var otherVarInit = other as CfgVariableInitializer;

            if (otherVarInit == null)
            {
                return false;
            }

            bool returnValue = base.Equals(other);

            if (otherVarInit.Initializer != null)
            {
                returnValue &= this.Initializer.Equals(otherVarInit.Initializer);
            }

            return returnValue;
        }
    }

    public class CfgWhileStatement : SimpleCfgInstruction
    {
    }

    public class CfgWhitespaceNode : SimpleCfgInstruction
    {
    }

    public class CfgYieldBreakStatement : SimpleCfgInstruction
    {
    }

    public class CfgYieldReturnStatement : SimpleCfgInstruction
    {
    }
}
