/*
 * Flags calls to ListItem.DeleteObject that no permission check guards, in assemblies that
 * reference the SharePoint client library. A control-flow builder collects every path that reaches
 * such a call. A custom step then narrows those paths and the matching points paired with them,
 * and NotifyA reports what remains. A path is dropped only when it mentions the delete permission
 * or a BasePermissions call, and the call also sits in an if branch whose condition has one of the
 * accepted permission-test shapes.
 */
using System;
using System.Linq;
using ICSharpCode.Decompiler.CSharp.Syntax;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Model.Extensions;
using OBNOZO.Sdk.Model.Extensions.ControlFlowGraph;
using OBNOZO.Sdk.Model.Extensions.ControlFlowGraph.CfgNodes;
using OBNOZO.Sdk.Rules;
using Attribute = System.Attribute;

namespace OBNOZO.Rules.ManagedCSOM
{
    [RuleMetadata(typeof(CSOMBestPracticesGroup),
        CheckId = "SPC059010",
        DisplayName = "Consider verifying that the user has sufficient permissions when calling ListItem.DeleteObject()",
        Description = "Before deleting a ListItem object, consider making sure that the user has permissions to perform that action.",
        DefaultSeverity = Severity.Warning,
        SharePointVersion = new[] { "14", "15", "16" },
        Message = "Consider verifying that the user has sufficient permissions when calling '{0}'",
        Remarks = "",
        Links = new string[]
        {
 
        }
        )]
    public class CheckHasListItemPermissionsBeforeDelete : Rule<AssemblyFile>
    {
        #region Overrides of Rule<AssemblyFile>

        public override void Visit(AssemblyFile assemblyFileReference, NotificationCollection notifications)
        {
            // Returns before any graph work when the assembly does not reference the client
            // library, so such assemblies never get this warning.
            if (!assemblyFileReference.ReferencesAssembly("Microsoft.SharePoint.Client")) { return; }

            // PointA is the DeleteObject invocation, and PathsA holds the paths that contain it;
            // the custom step below rewrites both PathsA and MatchingPointsA.
            new CfgRuleBuilder<AstNode>(assemblyFileReference.Cfg)
                .CalculatePathsA(new CfgInvocationExpression { DeclaringType = "Microsoft.SharePoint.Client.ListItem", Name = "DeleteObject" })
                .CustomAction(r =>
                              {
                                  // A reference to PermissionKind.DeleteListItems anywhere on a
                                  // path marks that path as having made some attempt at a check.
                                  var permission = new CfgMemberReferenceExpression { DeclaringType = "Microsoft.SharePoint.Client.PermissionKind", Name = "DeleteListItems" };
                                  // Only the declaring type is set, so this stands for a call on
                                  // BasePermissions in general, and a path using that type also
                                  // counts as attempting a check.
                                  var altPermission = new CfgInvocationExpression { DeclaringType = "Microsoft.SharePoint.Client.BasePermissions" };

                                  // Condition shapes accepted as a real permission test: reading a
                                  // nullable's Value, calling BasePermissions.Has with a
                                  // PermissionKind, or reading the Value of a ClientResult<bool>.
                                  var exists = new SimpleCfgInstruction[]
                                               {
                                                   new CfgMemberReferenceExpression { FullName = "T System.Nullable`1::Value()" },
                                                   new CfgInvocationExpression { FullName = "System.Boolean Microsoft.SharePoint.Client.BasePermissions::Has(Microsoft.SharePoint.Client.PermissionKind)" },
                                                   new CfgInvocationExpression { DeclaringType = "Microsoft.SharePoint.Client.ClientResult`1<System.Boolean>", Name = "get_Value" }
                                               };

                                  // The result is rebuilt from scratch and only paths added here
                                  // survive. MatchingPointsA is emptied so that each entry stays
                                  // paired with a kept path.
                                  var newPaths = new System.Collections.Generic.List<SimpleCfgPath>();
                                  r.Context.MatchingPointsA.Clear();

                                  foreach (SimpleCfgPath path in r.Context.PathsA)
                                  {
                                      // The instruction on this path that equals PointA is the
                                      // call being judged; every path must contain it, since First
                                      // throws otherwise.
                                      SimpleCfgInstruction point = path.First(i => i.Equals(r.Context.PointA));

                                      // When the path has no permission reference at all, it is
                                      // reported without looking at the enclosing code.
                                      if (path.FirstOrDefault(i => i.Equals(permission) || i.Equals(altPermission)) == null)
                                      {
                                          newPaths.Add(path);
                                          r.Context.MatchingPointsA.Add(point);
                                      }
                                      else
                                      {
                                          // Maps the call's graph id back to its syntax node so
                                          // that the statements enclosing it can be walked
                                          // outward.
                                          int cfgId = point.Id;
                                          AstNode node = r.CFG.Index.GetNodeById(cfgId);

                                          // Each pass climbs one ancestor. Reaching the enclosing
                                          // method or anonymous method means no guarding if was
                                          // found, so the path is kept. A break anywhere else
                                          // means a guard was found, and the path is left out.
                                          while (true)
                                          {
                                              node = node.Parent;

                                              if (node == null || node is MethodDeclaration || node is AnonymousMethodExpression)
                                              {
                                                  newPaths.Add(path);
                                                  r.Context.MatchingPointsA.Add(point);
                                                  break;
                                              }

                                              // Only a block that is a branch of an if-else with a
                                              // graph id is tested; any other ancestor just leads
                                              // on to the next parent.
                                              var blockStatement = node as BlockStatement;
                                              var ifElseStatement = node.Parent as IfElseStatement;
                                              CfgIfElseStatement cfgIfElseStatement;
                                              UnaryOperatorExpression condition;

                                              if (blockStatement != null && ifElseStatement != null && (node.Parent.GetId() ?? -1) != -1)
                                              {
                                                  // A negated condition such as if (!x) is unwrapped
                                                  // to its operand below; any other condition leaves
                                                  // this null.
                                                  condition = ifElseStatement.Condition as UnaryOperatorExpression;
                                                  cfgIfElseStatement = r.CFG.Index.SimpleInstructionIndex[ifElseStatement.GetId().Value] as CfgIfElseStatement;

                                                  if (condition != null)
                                                  {
                                                      if (condition.Operator == UnaryOperatorType.Not)
                                                      {
                                                          // The true branch of a negated test runs when the
                                                          // test fails, so it is no guard and the walk moves
                                                          // up.
                                                          if (blockStatement != null && blockStatement.Role == IfElseStatement.TrueRole)
                                                              continue;
                                                      }

                                                      // Example: in if (!perms.Has(kind)) { } else {
                                                      // item.DeleteObject(); } the call sits in the false
                                                      // branch, so the operand Has(...) is looked up; it
                                                      // matches, which ends the walk and drops the path.
                                                      SimpleCfgInstruction cfgExpression = r.CFG.Index.SimpleInstructionIndex[condition.Expression.GetId().Value];
                                                      if (exists.Any(i => cfgExpression.Equals(i)))
                                                          break;
                                                  }
                                                  else if (blockStatement != null && blockStatement.Role == IfElseStatement.FalseRole)
                                                      continue;

                                                  // Example: in if (result.Value) {
                                                  // item.DeleteObject(); } the call is in the true
                                                  // branch of a plain condition; if that condition
                                                  // matches the ClientResult<bool> Value shape, the
                                                  // walk stops and the call is not reported.
                                                  if (exists.Any(i => cfgIfElseStatement.Condition.Equals(i)))
                                                      break;
                                              }

                                          }
                                      }
                                  }

                                  // Replaces the paths so that NotifyA sees only the unguarded
                                  // calls recorded in MatchingPointsA.
                                  r.Context.PathsA = newPaths;

                              }
                // CustomAction end

            ).NotifyA(this, assemblyFileReference, notifications).Execute();
        }

        #endregion
    }
}
