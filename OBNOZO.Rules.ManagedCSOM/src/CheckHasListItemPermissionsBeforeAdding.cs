/*
 * Warns about List.AddItem calls that run without a guarding permission check. Assemblies that do
 * not reference the SharePoint client library are skipped. For the others, CfgRuleBuilder finds
 * every control flow path to AddItem. The custom action then keeps a path only if it has no
 * permission marker (PermissionKind.AddListItems or a BasePermissions invocation), or if walking
 * up from the call finds no if branch whose condition is an accepted check. PathsA and
 * MatchingPointsA are rewritten together, so NotifyA sees only the kept calls.
 */
using ICSharpCode.Decompiler.CSharp.Syntax;
using ICSharpCode.NRefactory.TypeSystem;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Model.Extensions;
using OBNOZO.Sdk.Model.Extensions.ControlFlowGraph;
using OBNOZO.Sdk.Model.Extensions.ControlFlowGraph.CfgNodes;
using OBNOZO.Sdk.Rules;
using System;
using System.Collections.Generic;
using System.Linq;


namespace OBNOZO.Rules.ManagedCSOM
{
    /////////////////////////////////////////////
    /*
     List.AddItem()

     -> Permissions.Has(PermissionKind.AddListItems)
     or
     -> Web.DoesUserHavePermissions & PermissionKind.AddListItems
     */
    /////////////////////////////////////////////
    [RuleMetadata(typeof(CSOMBestPracticesGroup),
    CheckId = "SPC059011",
    DisplayName = "Consider verifying that the user has sufficient permissions when calling List.AddItem()",
    Description = "Before adding a ListItem in a List, consider verifying that the user has permission to perform that action.",
    DefaultSeverity = Severity.Warning,
    SharePointVersion = new string[] { "14", "15", "16" },
    Message = "Consider verifying that the user has sufficient permissions when calling '{0}'",
     Remarks = "",
    Links = new string[]
    {
    }
    )]
    public class CheckHasListItemPermissionsBeforeAdding : Rule<AssemblyFile>
    {
        public override void Visit(AssemblyFile assemblyFileReference, OBNOZO.Sdk.NotificationCollection notifications)
        {
            // Assemblies without a reference to Microsoft.SharePoint.Client yield no notifications
            // from this rule.
            if (!assemblyFileReference.ReferencesAssembly("Microsoft.SharePoint.Client"))
            {
                return;
            }

            // Define our scanning points
            SimpleCfgInstruction pathAToMatch = new CfgInvocationExpression
                { 
                    DeclaringType = "Microsoft.SharePoint.Client.List",
                    Name = "AddItem"
                };

            // Define alternative matching points
            var altPermission = new CfgInvocationExpression
                {
                    DeclaringType = "Microsoft.SharePoint.Client.BasePermissions"
                };

            // Unlike the Web rules, the marker here is PermissionKind.AddListItems. Any
            // BasePermissions invocation, matched through altPermission, also counts as a marker.
            var permission = new CfgMemberReferenceExpression
                {
                    DeclaringType = "Microsoft.SharePoint.Client.PermissionKind",
                    Name = "AddListItems"
                };

            // Define matching point(s) of ENDING instuction(s)
            var pointsToIgnoreForB = new SimpleCfgInstruction[] { 
                new CfgMemberReferenceExpression { 
                    // The accepted guard conditions are Value on a nullable,
                    // BasePermissions.Has(PermissionKind), and Value on a ClientResult<bool>. A
                    // condition of any other form, such as a local bool, is never accepted.
                    FullName = "T System.Nullable`1::Value()"
                },
                new CfgInvocationExpression
                {
                    FullName = "System.Boolean Microsoft.SharePoint.Client.BasePermissions::Has(Microsoft.SharePoint.Client.PermissionKind)"
                },
                new CfgInvocationExpression
                { 
                    DeclaringType = "Microsoft.SharePoint.Client.ClientResult`1<System.Boolean>",
                    Name = "get_Value"
                }
            };

            // Setup matching rule
            new CfgRuleBuilder<AstNode>(assemblyFileReference.Cfg)
                .CalculatePathsA(pathAToMatch)

                // add some user code to check whether the custom requirement for paths A is matched
                .CustomAction(r =>
                {
                    // Both collections are rebuilt from scratch here, so that each reported path
                    // has its matched AddItem point listed once.
                    var validPaths = new List<SimpleCfgPath>();
                    r.Context.MatchingPointsA.Clear();
                    // go through each path
                    foreach (var path in r.Context.PathsA)
                    {

                        // the matched point A of the path
                        var trailingPoint = path.First(i => i.Equals(r.Context.PointA));

                        // A path with neither the AddListItems reference nor a BasePermissions
                        // call has nothing that could check permission, so its AddItem call is
                        // reported.
                        if (null == path.FirstOrDefault(i => i.Equals(permission) || i.Equals(altPermission)))
                        {
                            validPaths.Add(path);
                            r.Context.MatchingPointsA.Add(trailingPoint);
                        }
                        else
                        {
                            var potentialIgnorePoint = trailingPoint.Id;
                            // From the AddItem call's syntax node the loop moves up one parent per
                            // pass until it either accepts the call or reaches the enclosing
                            // method.
                            var currentNode = r.CFG.Index.GetNodeById(potentialIgnorePoint);

                            while (true)
                            {
                                currentNode = currentNode.Parent;

                                // Reaching a method, an anonymous method or the root means every enclosing if
                                // was rejected, so the AddItem call is kept and reported.
                                if (currentNode == null || currentNode is MethodDeclaration || currentNode is AnonymousMethodExpression)
                                {
                                    validPaths.Add(path);
                                    r.Context.MatchingPointsA.Add(trailingPoint);
                                    break;
                                }

                                var currentBlockStatement = currentNode as BlockStatement;
                                var currentIfElseStatement = currentNode.Parent as IfElseStatement;

                                // Only a block that forms a branch of an if statement with a valid
                                // id, that is not null and not -1, is inspected; other nodes are
                                // passed over.
                                if (null != currentBlockStatement &&
                                    null != currentIfElseStatement &&
                                    null != currentNode.Parent.GetId() && (currentNode.Parent.GetId() ?? -1) != -1)
                                {

                                    // get current condition
                                    var condition = currentIfElseStatement.Condition as UnaryOperatorExpression;
                                    // The if statement's own index entry supplies the Condition
                                    // that is matched when the negated-operand check did not
                                    // settle the path.
                                    var method = r.CFG.Index.SimpleInstructionIndex[currentIfElseStatement.GetId().Value] as CfgIfElseStatement;

                                    if (null != condition)
                                    {
                                        // For if (!canAdd.Value) { list.AddItem(info); }, the call
                                        // runs only when the check fails, so this if is skipped
                                        // and outer ifs are tried.
                                        if (condition.Operator == UnaryOperatorType.Not &&
                                            currentBlockStatement.Role == IfElseStatement.TrueRole)
                                        {
                                            // this means, the current construct is pointless if (!node.DoesUserHavePermissions)
                                            continue;
                                        }
                                    
                                        // The negation's operand is matched. For if
                                        // (!canAdd.Value) return; else list.AddItem(info);, the
                                        // operand is get_Value on ClientResult<bool>, so the else
                                        // branch is accepted.
                                        var cfgExpression = r.CFG.Index.SimpleInstructionIndex[condition.Expression.GetId().Value];

                                        // the correct "if" construct would now be if (node.DoesUserHavePermissions) ...
                                        if (pointsToIgnoreForB.Any(i => cfgExpression.Equals(i)))
                                        {
                                            // this is the correct branch, ignore the destination
                                            break;
                                        }
                                    }
                                    else if (currentBlockStatement.Role == IfElseStatement.FalseRole)
                                    {
                                        // reverse logic if the IfElse is different
                                        continue;
                                    }

                                     // check if the if (...) contains the matching expression
                                    if (pointsToIgnoreForB.Any(i => method.Condition.Equals(i)))
                                    {
                                        // A matching condition, as in if
                                        // (perms.Has(PermissionKind.AddListItems)) {
                                        // list.AddItem(info); }, ends the climb without keeping
                                        // the path.
                                        break;
                                    }
                                }
                            }

                        }
                    }


                    // PathsA now holds only the unguarded paths, which NotifyA reports.
                    r.Context.PathsA = validPaths;
                })
                .NotifyA(this, assemblyFileReference, notifications)
                .Execute();
        }
    }
}
