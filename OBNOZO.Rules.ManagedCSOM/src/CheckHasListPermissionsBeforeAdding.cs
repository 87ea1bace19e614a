/*
 * Reports calls to ListCollection.Add that no permission check guards, in assemblies that
 * reference the SharePoint client library. A CfgRuleBuilder gathers the control-flow paths through
 * each call, a custom action keeps or drops each path, and NotifyA reports the kept ones. A path
 * is dropped only when it mentions ManageLists or BasePermissions and an enclosing if, entered on
 * its passing side, tests one of three permission patterns.
 */
using ICSharpCode.Decompiler.CSharp.Syntax;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model.Extensions;
using OBNOZO.Sdk.Model.Extensions.ControlFlowGraph;
using OBNOZO.Sdk.Model.Extensions.ControlFlowGraph.CfgNodes;
using OBNOZO.Sdk.Rules;
using System.Collections.Generic;
using System.Linq;

namespace OBNOZO.Rules.ManagedCSOM
{
    [RuleMetadata(
          typeof(CSOMBestPracticesGroup),
          CheckId = "SPC059012",
          DisplayName = "Consider verifying that the user has sufficient permissions when calling ListCollection.Add()",
          Description = "When adding a List to a Web, consider verifying that the user has sufficient permissions to perform this action.",
          DefaultSeverity = Severity.Medium,
          SharePointVersion = new string[] { "14", "15", "16" },
          Message = "Consider verifying that the user has sufficient permissions when calling '{0}'",
          Remarks = "",
          Links = new string[] { }
  )]
    public class CheckHasListPermissionsBeforeAdding : Rule<Sdk.Model.AssemblyFile>
    {
        public override void Visit(Sdk.Model.AssemblyFile assemblyFileReference, NotificationCollection notifications)
        {
            // Assemblies without that reference are skipped before any paths are built.
            if (!assemblyFileReference.ReferencesAssembly("Microsoft.SharePoint.Client"))
                return;

            var listAdd = new CfgRuleBuilder<AstNode>(assemblyFileReference.Cfg)
                .CalculatePathsA(new CfgInvocationExpression() { DeclaringType = "Microsoft.SharePoint.Client.ListCollection", Name = "Add" });

            listAdd.CustomAction(r =>
            {
                //Consider verifying that the user has sufficient permissions to perform this action
                var permission = new CfgMemberReferenceExpression() { DeclaringType = "Microsoft.SharePoint.Client.PermissionKind", Name = "ManageLists" };
                // Together with permission, this decides whether a path touches permissions at
                // all; a path that matches neither is reported without further checks.
                var altPermission = new CfgInvocationExpression() { DeclaringType = "Microsoft.SharePoint.Client.BasePermissions" };

                // These are the conditions accepted as a guard. Example: in `if
                // (perms.Has(PermissionKind.ManageLists)) { lists.Add(info); }` the condition is
                // compared with the Has pattern, and a match means this Add is not reported.
                var permissionsFilter = new SimpleCfgInstruction[]
                {
                    new CfgMemberReferenceExpression { FullName = "T System.Nullable`1::Value()" }
                    , 
                    new CfgInvocationExpression { FullName = "System.Boolean Microsoft.SharePoint.Client.BasePermissions::Has(Microsoft.SharePoint.Client.PermissionKind)" }
                    , 
                    new CfgInvocationExpression { DeclaringType = "Microsoft.SharePoint.Client.ClientResult`1<System.Boolean>", Name = "get_Value" }
                };

                var filteredPaths = new List<SimpleCfgPath>();


                // Matching points are rebuilt below, one per kept path, so they stay paired with
                // filteredPaths.
                r.Context.MatchingPointsA.Clear();

                foreach (var setPath in r.Context.PathsA)
                {
                    // PointA is the Add call; First throws if a path does not contain it.
                    var firstInstruction = setPath.First(i => i.Equals(r.Context.PointA));

                    if (setPath.FirstOrDefault(i => i.Equals(permission) || i.Equals(altPermission)) == null)
                    {
                        filteredPaths.Add(setPath);
                        r.Context.MatchingPointsA.Add(firstInstruction);
                        continue;
                    }

                    // The call's CFG id leads back to its syntax node, and the loop then climbs
                    // parent by parent looking for a guarding if.
                    var id = firstInstruction.Id;
                    //Find out where does it occur
                    var declaringNode = r.CFG.Index.GetNodeById(id);
                    //Is it in an if ?
                    do
                    {
                        declaringNode = declaringNode.Parent;

                        // Reaching the enclosing method or anonymous method, or the top of the
                        // tree, means no guard was found on the way up, so the path is kept for
                        // reporting.
                        if (declaringNode == null || declaringNode is MethodDeclaration || declaringNode is AnonymousMethodExpression)
                        {
                            //If not, we outta here
                            filteredPaths.Add(setPath);
                            r.Context.MatchingPointsA.Add(firstInstruction);
                            break;
                        }
                        else if(declaringNode is BlockStatement && declaringNode.Parent is IfElseStatement &&  (declaringNode.Parent.GetId() ?? -1) != -1)
                        {
                            var unaryExpression = (declaringNode.Parent as IfElseStatement).Condition as UnaryOperatorExpression;
                            // The if must have a CFG id to get here, so this lookup has a key; the
                            // entry supplies the condition as a CFG instruction.
                            var cfgIfElseStatement = r.CFG.Index.SimpleInstructionIndex[declaringNode.Parent.GetId().Value] as CfgIfElseStatement;
                            
                            // The true block of `if (!x)` and the else block of `if (x)` run when
                            // x is false, so x cannot guard them and the climb moves on to the
                            // next outer if.
                            if (unaryExpression != null && unaryExpression.Operator == UnaryOperatorType.Not && declaringNode.Role == IfElseStatement.TrueRole)
                                continue;
                            else if (unaryExpression == null && declaringNode.Role == IfElseStatement.FalseRole)
                                continue;

                            if (unaryExpression != null)
                            {
                                // Only a top-level ! is unwrapped: for the else block of `if
                                // (!perms.Has(...))` the inner Has call is looked up by its own id
                                // and compared with the filter. If neither check matches, the loop
                                // keeps climbing.
                                var cfgExpression = r.CFG.Index.SimpleInstructionIndex[unaryExpression.Expression.GetId().Value];

                                //Check if method call got filtered in CFG
                                if (permissionsFilter.Any(i => cfgExpression.Equals(i)))
                                    break;
                            }

                            // Method is contemplating permissions, ignore from results
                            if (permissionsFilter.Any(i => cfgIfElseStatement.Condition.Equals(i)))
                                break;
                        }
                    }
                    while (true);
                }

                // Paths that reached a guard are gone; only the unguarded ones are handed on to
                // NotifyA.
                r.Context.PathsA = filteredPaths;
            }).NotifyA(this, assemblyFileReference, notifications)
            .Execute();
        }
    }
}
