/*
 * Flags calls to Web.DeleteObject that are not guarded by a permission check, unless the assembly
 * has no reference to the SharePoint client library. The method sets up three kinds of pattern:
 * the DeleteObject call itself, the markers of a permission check (PermissionKind.ManageWeb or any
 * BasePermissions invocation), and the condition expressions accepted as a guard. CfgRuleBuilder
 * finds the control flow paths ending at DeleteObject. The custom action rebuilds the context's
 * PathsA and MatchingPointsA together with only the paths that lack a guard, and NotifyA then
 * reports those. The custom action must run before NotifyA, since it is the step that removes the
 * guarded paths.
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

    [RuleMetadata(typeof(CSOMBestPracticesGroup),
    CheckId = "SPC059006",
    DisplayName = "Consider verifying that the user has sufficient permissions when calling Web.DeleteObject()",
    Description = "Before deleting a Web object, it is a good idea to make sure the user has permissions to perform that action.",
    DefaultSeverity = Severity.Warning,
    SharePointVersion = new string[] { "14", "15", "16" },
    Message = "Consider verifying that the user has sufficient permissions when calling '{0}'",
     Remarks = "",
    Links = new string[]
    {
    }
    )]
    public class CheckHasWebPermissionsBeforeDelete : Rule<AssemblyFile>
    {
        public override void Visit(AssemblyFile assemblyFileReference, OBNOZO.Sdk.NotificationCollection notifications)
        {
            // The rule is skipped entirely when the assembly does not reference
            // Microsoft.SharePoint.Client.
            if (!assemblyFileReference.ReferencesAssembly("Microsoft.SharePoint.Client"))
            {
                return;
            }

            // Define our scanning points
            SimpleCfgInstruction pathAToMatch = new CfgInvocationExpression
                { 
                    DeclaringType = "Microsoft.SharePoint.Client.Web",
                    Name = "DeleteObject"
                };

            // Define alternative matching points
            var altPermission = new CfgInvocationExpression
                {
                    DeclaringType = "Microsoft.SharePoint.Client.BasePermissions"
                };

            // A path counts as touching a check if it holds this ManageWeb reference or matches
            // altPermission, the BasePermissions invocation pattern with no Name set.
            var permission = new CfgMemberReferenceExpression
                {
                    DeclaringType = "Microsoft.SharePoint.Client.PermissionKind",
                    Name = "ManageWeb"
                };

            // Define matching point(s) of ENDING instuction(s)
            var pointsToIgnoreForB = new SimpleCfgInstruction[] { 
                new CfgMemberReferenceExpression { 
                    // A guarding if must test one of these: Value on a nullable,
                    // BasePermissions.Has(PermissionKind), or Value on a ClientResult<bool>, such
                    // as the result of DoesUserHavePermissions.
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
                    // MatchingPointsA is emptied and refilled alongside validPaths, so both
                    // describe the same set of calls when the action ends.
                    var validPaths = new List<SimpleCfgPath>();
                    r.Context.MatchingPointsA.Clear();
                    // go through each path
                    foreach (var path in r.Context.PathsA)
                    {

                        // the matched point A of the path
                        var trailingPoint = path.First(i => i.Equals(r.Context.PointA));

                        // If the path holds no permission marker at all, the DeleteObject call
                        // cannot be guarded, so it is reported without looking at its ifs.
                        if (null == path.FirstOrDefault(i => i.Equals(permission) || i.Equals(altPermission)))
                        {
                            validPaths.Add(path);
                            r.Context.MatchingPointsA.Add(trailingPoint);
                        }
                        else
                        {
                            var potentialIgnorePoint = trailingPoint.Id;
                            // The climb starts from the syntax node of the matched DeleteObject
                            // call and moves outward through its parents.
                            var currentNode = r.CFG.Index.GetNodeById(potentialIgnorePoint);

                            while (true)
                            {
                                currentNode = currentNode.Parent;

                                // Hitting the declaring method or lambda boundary, or the root,
                                // means no qualifying if was found on the way up, so the call is
                                // reported.
                                if (currentNode == null || currentNode is MethodDeclaration || currentNode is AnonymousMethodExpression)
                                {
                                    validPaths.Add(path);
                                    r.Context.MatchingPointsA.Add(trailingPoint);
                                    break;
                                }

                                var currentBlockStatement = currentNode as BlockStatement;
                                var currentIfElseStatement = currentNode.Parent as IfElseStatement;

                                // The test applies only when the current node is a block directly
                                // under an IfElseStatement whose id is present and not -1.
                                if (null != currentBlockStatement &&
                                    null != currentIfElseStatement &&
                                    null != currentNode.Parent.GetId() && (currentNode.Parent.GetId() ?? -1) != -1)
                                {

                                    // get current condition
                                    var condition = currentIfElseStatement.Condition as UnaryOperatorExpression;
                                    // The if statement's instruction is read from the index by its
                                    // id and is used for the direct condition test when the
                                    // condition is not a negation.
                                    var method = r.CFG.Index.SimpleInstructionIndex[currentIfElseStatement.GetId().Value] as CfgIfElseStatement;

                                    if (null != condition)
                                    {
                                        // A call in the then-branch of if (!x) runs when x is
                                        // false, so this if is no guard and the search continues
                                        // outward.
                                        if (condition.Operator == UnaryOperatorType.Not &&
                                            currentBlockStatement.Role == IfElseStatement.TrueRole)
                                        {
                                            // this means, the current construct is pointless if (!node.DoesUserHavePermissions)
                                            continue;
                                        }
                                    
                                        // For a unary condition the operand's instruction is
                                        // checked. For example, if
                                        // (!perms.Has(PermissionKind.ManageWeb)) return; with the
                                        // delete in the else branch matches Has, so the delete is
                                        // accepted.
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
                                        // The condition itself matched, for example if
                                        // (result.Value) { web.DeleteObject(); }, so the path
                                        // stays out of validPaths.
                                        break;
                                    }
                                }
                            }

                        }
                    }


                    // Only the unguarded paths remain for NotifyA to report.
                    r.Context.PathsA = validPaths;
                })
                .NotifyA(this, assemblyFileReference, notifications)
                .Execute();
        }
    }
}
