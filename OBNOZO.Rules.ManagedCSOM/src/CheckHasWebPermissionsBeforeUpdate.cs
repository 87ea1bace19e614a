/*
 * Reports each call to Web.Update that no permission check guards. Visit skips assemblies that do
 * not reference the SharePoint client library. Otherwise it builds pattern instructions and passes
 * them to a CfgRuleBuilder over the assembly's control flow graph. The builder gathers the paths
 * leading to Web.Update. A custom action then narrows the builder's context so that PathsA and
 * MatchingPointsA hold only the calls still to report, and NotifyA turns what is left into
 * notifications. A path escapes the warning only if it touches a permission check and the call
 * sits inside an if branch whose condition matches one of the accepted check expressions.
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
     Web.Update()

     -> Permissions.Has(PermissionKind.ManageWeb)
     or
     -> Web.DoesUserHavePermissions(
     */
    /////////////////////////////////////////////
    [RuleMetadata(typeof(CSOMBestPracticesGroup),
    CheckId = "SPC059005",
    DisplayName = "Consider verifying that the user has sufficient permissions when calling Web.Update().",
    Description = "Before executing an update on a Web object, it is a good idea to make sure the user has permissions to perform that action.",
    DefaultSeverity = Severity.Warning,
    SharePointVersion = new string[] { "14", "15", "16" },
    Message = "Consider verifying that the user has sufficient permissions when calling '{0}'",
     Remarks = "",
    Links = new string[]
    {
        "MSDN: How to complete basic operations using SharePoint 2013 client library code",
        "https://msdn.microsoft.com/en-us/library/office/fp179912.aspx"
    }
    )]
    public class CheckHasWebPermissionsBeforeUpdate : Rule<AssemblyFile>
    {
        public override void Visit(AssemblyFile assemblyFileReference, OBNOZO.Sdk.NotificationCollection notifications)
        {
            // An assembly without a reference to Microsoft.SharePoint.Client is skipped, so it
            // produces no notifications from this rule.
            if (!assemblyFileReference.ReferencesAssembly("Microsoft.SharePoint.Client"))
            {
                return;
            }

            // Define our scanning points
            SimpleCfgInstruction pathAToMatch = new CfgInvocationExpression
                { 
                    DeclaringType = "Microsoft.SharePoint.Client.Web",
                    Name = "Update"
                };

            // Define alternative matching points
            var altPermission = new CfgInvocationExpression
                {
                    DeclaringType = "Microsoft.SharePoint.Client.BasePermissions"
                };

            // The path test looks for this PermissionKind.ManageWeb reference or for
            // altPermission, which is an invocation pattern with only DeclaringType set. A path
            // holding neither is reported at once; a path holding one goes on to the branch test
            // below.
            var permission = new CfgMemberReferenceExpression
                {
                    DeclaringType = "Microsoft.SharePoint.Client.PermissionKind",
                    Name = "ManageWeb"
                };

            // Define matching point(s) of ENDING instuction(s)
            var pointsToIgnoreForB = new SimpleCfgInstruction[] { 
                new CfgMemberReferenceExpression { 
                    // These are the condition expressions accepted as a guard: reading Value on a
                    // nullable, calling BasePermissions.Has(PermissionKind), or reading Value on a
                    // ClientResult<bool>, which is what DoesUserHavePermissions returns.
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
                    // validPaths collects the paths to report. MatchingPointsA is cleared first so
                    // that afterwards it lists exactly the matched calls of those paths, in step
                    // with PathsA.
                    var validPaths = new List<SimpleCfgPath>();
                    r.Context.MatchingPointsA.Clear();
                    // go through each path
                    foreach (var path in r.Context.PathsA)
                    {

                        // the matched point A of the path
                        var trailingPoint = path.First(i => i.Equals(r.Context.PointA));

                        // With no ManageWeb reference and no BasePermissions invocation anywhere
                        // on the path, nothing on it could check permission, so it is kept for
                        // reporting.
                        if (null == path.FirstOrDefault(i => i.Equals(permission) || i.Equals(altPermission)))
                        {
                            validPaths.Add(path);
                            r.Context.MatchingPointsA.Add(trailingPoint);
                        }
                        else
                        {
                            var potentialIgnorePoint = trailingPoint.Id;
                            // The loop climbs the syntax tree from the matched call toward its
                            // enclosing method, one parent per pass.
                            var currentNode = r.CFG.Index.GetNodeById(potentialIgnorePoint);

                            while (true)
                            {
                                currentNode = currentNode.Parent;

                                // Reaching the method or anonymous method boundary, or the top of
                                // the tree, means that no enclosing if qualified as a guard, so the
                                // call is reported.
                                if (null == currentNode || currentNode is MethodDeclaration || currentNode is AnonymousMethodExpression)
                                {
                                    validPaths.Add(path);
                                    r.Context.MatchingPointsA.Add(trailingPoint);
                                    break;
                                }

                                var currentBlockStatement = currentNode as BlockStatement;
                                var currentIfElseStatement = currentNode.Parent as IfElseStatement;

                                // Only a block that is a branch of an if statement carrying a
                                // usable id is tested. Any other node is passed over and the climb
                                // goes on.
                                if (null != currentBlockStatement &&
                                    null != currentIfElseStatement &&
                                    null != currentNode.Parent.GetId() && (currentNode.Parent.GetId() ?? -1) != -1)
                                {

                                    // get current condition
                                    var condition = currentIfElseStatement.Condition as UnaryOperatorExpression;
                                    // This is the if statement's own instruction from the index.
                                    // Its Condition is compared with the patterns when the
                                    // negated-operand test does not already decide the path.
                                    var method = r.CFG.Index.SimpleInstructionIndex[currentIfElseStatement.GetId().Value] as CfgIfElseStatement;

                                    if (null != condition)
                                    {
                                        // In the then-branch of if (!check) the check has failed,
                                        // so this if does not guard the call, and the climb moves
                                        // on to outer ifs.
                                        if (condition.Operator == UnaryOperatorType.Not &&
                                            currentBlockStatement.Role == IfElseStatement.TrueRole)
                                        {
                                            // this means, the current construct is pointless if (!node.DoesUserHavePermissions)
                                            continue;
                                        }
                                    
                                        // The operand of the unary condition is looked up. For
                                        // example, in if (!ok.Value) { } else { web.Update(); }
                                        // the operand is get_Value on ClientResult<bool>, which
                                        // matches a pattern, so the else branch counts as guarded
                                        // and the path is dropped.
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
                                        // Leaving the loop without adding the path drops it, as in
                                        // if (perms.Has(PermissionKind.ManageWeb)) { web.Update();
                                        // }.
                                        break;
                                    }
                                }
                            }

                        }
                    }


                    // Replacing PathsA with the kept paths limits NotifyA to the unguarded calls.
                    r.Context.PathsA = validPaths;
                })
                .NotifyA(this, assemblyFileReference, notifications)
                .Execute();
        }
    }
}
