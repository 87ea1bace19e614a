/*
 * Warns about calls to ListItem.Update that no user-permission check guards, and only in
 * assemblies that reference the SharePoint client library. A control-flow builder gathers the
 * paths that lead to each Update call. A custom step then keeps only the paths it judges
 * unguarded, together with their matching points, and NotifyA turns those into notifications. A
 * call escapes the warning only if its path mentions the edit permission or BasePermissions, and
 * an enclosing if branch tests one of the accepted condition shapes.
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
        CheckId = "SPC059009",
        DisplayName = "Consider verifying that the user has sufficient permissions when calling ListItem.Update()",
        Description = "Before updating a ListItem object, consider making sure that the user has permissions to perform that action.",
        DefaultSeverity = Severity.Warning,
        SharePointVersion = new[] { "14", "15", "16" },
        Message = "Consider verifying that the user has sufficient permissions when calling '{0}'",
        Remarks = "",
        Links = new string[]
        {
 
        }
        )]
    public class CheckHasListItemPermissionsBeforeUpdate : Rule<AssemblyFile>
    {
        #region Overrides of Rule<AssemblyFile>

        public override void Visit(AssemblyFile assemblyFileReference, NotificationCollection notifications)
        {
            // Assemblies without a reference to the client library are skipped outright and
            // produce no notification from this rule.
            if (!assemblyFileReference.ReferencesAssembly("Microsoft.SharePoint.Client")) { return; }

            // The target point is any Update invocation declared on ListItem. PathsA and
            // MatchingPointsA are overwritten by the custom step that follows.
            new CfgRuleBuilder<AstNode>(assemblyFileReference.Cfg)
                .CalculatePathsA(new CfgInvocationExpression { DeclaringType = "Microsoft.SharePoint.Client.ListItem", Name = "Update" })
                .CustomAction(r =>
                              {
                                  // A path that mentions PermissionKind.EditListItems is treated
                                  // as at least trying to check permissions.
                                  var permission = new CfgMemberReferenceExpression { DeclaringType = "Microsoft.SharePoint.Client.PermissionKind", Name = "EditListItems" };
                                  // Because no member name is given, this pattern covers calls on
                                  // BasePermissions generally, which also marks a path as trying a
                                  // check.
                                  var altPermission = new CfgInvocationExpression { DeclaringType = "Microsoft.SharePoint.Client.BasePermissions" };

                                  // These are the only condition forms accepted as a guard: a
                                  // nullable Value read, BasePermissions.Has(PermissionKind), or
                                  // the Value getter of ClientResult<bool>.
                                  var exists = new SimpleCfgInstruction[]
                                               {
                                                   new CfgMemberReferenceExpression { FullName = "T System.Nullable`1::Value()" },
                                                   new CfgInvocationExpression { FullName = "System.Boolean Microsoft.SharePoint.Client.BasePermissions::Has(Microsoft.SharePoint.Client.PermissionKind)" },
                                                   new CfgInvocationExpression { DeclaringType = "Microsoft.SharePoint.Client.ClientResult`1<System.Boolean>", Name = "get_Value" }
                                               };

                                  // Kept paths are collected here, and MatchingPointsA is cleared
                                  // so that it ends up listing exactly the points of the kept
                                  // paths.
                                  var newPaths = new System.Collections.Generic.List<SimpleCfgPath>();
                                  r.Context.MatchingPointsA.Clear();

                                  foreach (SimpleCfgPath path in r.Context.PathsA)
                                  {
                                      // Locates the Update call on this path; First throws if the
                                      // path lacks an instruction equal to PointA.
                                      SimpleCfgInstruction point = path.First(i => i.Equals(r.Context.PointA));

                                      // A path with neither the edit permission nor a
                                      // BasePermissions call is kept at once, with no search for
                                      // an enclosing if.
                                      if (path.FirstOrDefault(i => i.Equals(permission) || i.Equals(altPermission)) == null)
                                      {
                                          newPaths.Add(path);
                                          r.Context.MatchingPointsA.Add(point);
                                      }
                                      else
                                      {
                                          // The graph id leads to the syntax node of the call,
                                          // which is where the upward walk starts.
                                          int cfgId = point.Id;
                                          AstNode node = r.CFG.Index.GetNodeById(cfgId);

                                          // Walks up one parent per iteration. The loop ends
                                          // either at the method boundary or the tree root, where the path is kept,
                                          // or at a break, where a guard was recognised and the
                                          // path is discarded.
                                          while (true)
                                          {
                                              node = node.Parent;

                                              if (node == null || node is MethodDeclaration || node is AnonymousMethodExpression)
                                              {
                                                  newPaths.Add(path);
                                                  r.Context.MatchingPointsA.Add(point);
                                                  break;
                                              }

                                              // An ancestor is examined only when it is a block
                                              // directly under an if-else that has a graph id.
                                              var blockStatement = node as BlockStatement;
                                              var ifElseStatement = node.Parent as IfElseStatement;
                                              CfgIfElseStatement cfgIfElseStatement;
                                              UnaryOperatorExpression condition;

                                              if (blockStatement != null && ifElseStatement != null && (node.Parent.GetId() ?? -1) != -1)
                                              {
                                                  // Holds the condition when it is a unary expression
                                                  // such as !x, and null otherwise.
                                                  condition = ifElseStatement.Condition as UnaryOperatorExpression;
                                                  cfgIfElseStatement = r.CFG.Index.SimpleInstructionIndex[ifElseStatement.GetId().Value] as CfgIfElseStatement;

                                                  if (condition != null)
                                                  {
                                                      if (condition.Operator == UnaryOperatorType.Not)
                                                      {
                                                          // Code in the true branch of a negated test runs
                                                          // when the test is false, so that branch does not
                                                          // count and the search continues upward.
                                                          if (blockStatement != null && blockStatement.Role == IfElseStatement.TrueRole)
                                                              continue;
                                                      }

                                                      // Example: for if (!canEdit.Value) return; else {
                                                      // item.Update(); } the call is in the false branch,
                                                      // so the operand canEdit.Value is looked up; it
                                                      // matches the nullable Value shape and the path is
                                                      // dropped.
                                                      SimpleCfgInstruction cfgExpression = r.CFG.Index.SimpleInstructionIndex[condition.Expression.GetId().Value];
                                                      if (exists.Any(i => cfgExpression.Equals(i)))
                                                          break;
                                                  }
                                                  else if (blockStatement != null && blockStatement.Role == IfElseStatement.FalseRole)
                                                      continue;

                                                  // Example: if
                                                  // (perms.Has(PermissionKind.EditListItems)) {
                                                  // item.Update(); } puts the call in the true branch;
                                                  // the condition matches the Has shape, so the loop
                                                  // breaks and no warning is raised.
                                                  if (exists.Any(i => cfgIfElseStatement.Condition.Equals(i)))
                                                      break;
                                              }

                                          }
                                      }
                                  }

                                  // NotifyA receives only the paths judged unguarded, and their
                                  // points are already in MatchingPointsA.
                                  r.Context.PathsA = newPaths;

                              }
                // CustomAction end

            ).NotifyA(this, assemblyFileReference, notifications).Execute();
        }

        #endregion
    }
}
