/*
 * Reports calls to WebCollection.Add, which create a subsite, when no check of the user's
 * permissions encloses them; assemblies without the SharePoint client reference are ignored. The
 * paths reaching each Add call come from a control-flow builder. A custom step then filters those
 * paths and the matching points in step with each other, and NotifyA reports whatever is left. A
 * call counts as guarded only if its path references ManageSubWebs or BasePermissions, and an
 * enclosing if branch tests one of a fixed set of permission-result shapes.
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
        CheckId = "SPC059013",
        DisplayName = "Consider verifying that the user has sufficient permissions when calling WebCollection.Add()",
        Description = "Before adding a new Web object, consider making sure that the user has permissions to perform that action.",
        DefaultSeverity = Severity.Warning,
        SharePointVersion = new[] { "14", "15", "16" },
        Message = "Consider verifying that the user has sufficient permissions when calling '{0}'",
        Remarks = "",
        Links = new string[]
        {
 
        }
        )]
    public class CheckHasWebPermissionsBeforeAdding : Rule<AssemblyFile>
    {
        #region Overrides of Rule<AssemblyFile>

        public override void Visit(AssemblyFile assemblyFileReference, NotificationCollection notifications)
        {
            // Without a reference to the client library there is nothing to inspect, so the method
            // returns and adds no notifications.
            if (!assemblyFileReference.ReferencesAssembly("Microsoft.SharePoint.Client")) { return; }

            // The point of interest is the Add invocation on WebCollection. The custom step below
            // replaces the builder's computed paths and matching points.
            new CfgRuleBuilder<AstNode>(assemblyFileReference.Cfg)
                .CalculatePathsA(new CfgInvocationExpression { DeclaringType = "Microsoft.SharePoint.Client.WebCollection", Name = "Add" })
                .CustomAction(r =>
                              {
                                  // Any reference to PermissionKind.ManageSubWebs on a path shows
                                  // that the path at least tries a permission check.
                                  var permission = new CfgMemberReferenceExpression { DeclaringType = "Microsoft.SharePoint.Client.PermissionKind", Name = "ManageSubWebs" };
                                  // Left without a member name, this matches calls on
                                  // BasePermissions broadly, which counts as a check attempt as
                                  // well.
                                  var altPermission = new CfgInvocationExpression { DeclaringType = "Microsoft.SharePoint.Client.BasePermissions" };

                                  // These three shapes are what an if condition must look like to
                                  // be trusted as a permission test: a nullable Value read,
                                  // BasePermissions.Has(PermissionKind), or reading the Value of a
                                  // ClientResult<bool>.
                                  var exists = new SimpleCfgInstruction[]
                                               {
                                                   new CfgMemberReferenceExpression { FullName = "T System.Nullable`1::Value()" },
                                                   new CfgInvocationExpression { FullName = "System.Boolean Microsoft.SharePoint.Client.BasePermissions::Has(Microsoft.SharePoint.Client.PermissionKind)" },
                                                   new CfgInvocationExpression { DeclaringType = "Microsoft.SharePoint.Client.ClientResult`1<System.Boolean>", Name = "get_Value" }
                                               };

                                  // Starts a fresh list of paths to report. MatchingPointsA is
                                  // cleared so that only the points of paths added below remain in
                                  // it.
                                  var newPaths = new System.Collections.Generic.List<SimpleCfgPath>();
                                  r.Context.MatchingPointsA.Clear();

                                  foreach (SimpleCfgPath path in r.Context.PathsA)
                                  {
                                      // Finds the Add call within the path; First throws if no
                                      // instruction on the path equals PointA.
                                      SimpleCfgInstruction point = path.First(i => i.Equals(r.Context.PointA));

                                      // When the path references neither ManageSubWebs nor
                                      // BasePermissions, it is reported straight away.
                                      if (path.FirstOrDefault(i => i.Equals(permission) || i.Equals(altPermission)) == null)
                                      {
                                          newPaths.Add(path);
                                          r.Context.MatchingPointsA.Add(point);
                                      }
                                      else
                                      {
                                          // Resolves the call's graph id to its syntax node, which
                                          // is the start of the climb through its ancestors.
                                          int cfgId = point.Id;
                                          AstNode node = r.CFG.Index.GetNodeById(cfgId);

                                          // Moves to the parent on each iteration. Hitting a
                                          // method or anonymous-method boundary keeps the path,
                                          // while a break caused by a recognised guard drops it.
                                          while (true)
                                          {
                                              node = node.Parent;

                                              if (node == null || node is MethodDeclaration || node is AnonymousMethodExpression)
                                              {
                                                  newPaths.Add(path);
                                                  r.Context.MatchingPointsA.Add(point);
                                                  break;
                                              }

                                              // Ancestors are tested only when they are a block
                                              // forming a branch of an if-else that carries a
                                              // graph id.
                                              var blockStatement = node as BlockStatement;
                                              var ifElseStatement = node.Parent as IfElseStatement;
                                              CfgIfElseStatement cfgIfElseStatement;
                                              UnaryOperatorExpression condition;

                                              if (blockStatement != null && ifElseStatement != null && (node.Parent.GetId() ?? -1) != -1)
                                              {
                                                  // Takes the condition as a unary expression when it
                                                  // is one, such as !x, and null otherwise.
                                                  condition = ifElseStatement.Condition as UnaryOperatorExpression;
                                                  cfgIfElseStatement = r.CFG.Index.SimpleInstructionIndex[ifElseStatement.GetId().Value] as CfgIfElseStatement;

                                                  if (condition != null)
                                                  {
                                                      if (condition.Operator == UnaryOperatorType.Not)
                                                      {
                                                          // The true branch under a negated test executes when
                                                          // the tested value is false, so it cannot guard the
                                                          // call and the climb continues.
                                                          if (blockStatement != null && blockStatement.Role == IfElseStatement.TrueRole)
                                                              continue;
                                                      }

                                                      // Example: in if (!allowed.Value) { } else {
                                                      // webs.Add(info); } the call is in the false branch,
                                                      // so allowed.Value is looked up, matches the
                                                      // nullable Value shape, and the path is dropped.
                                                      SimpleCfgInstruction cfgExpression = r.CFG.Index.SimpleInstructionIndex[condition.Expression.GetId().Value];
                                                      if (exists.Any(i => cfgExpression.Equals(i)))
                                                          break;
                                                  }
                                                  else if (blockStatement != null && blockStatement.Role == IfElseStatement.FalseRole)
                                                      continue;

                                                  // Example: in if
                                                  // (perms.Has(PermissionKind.ManageSubWebs)) {
                                                  // webs.Add(info); } the call is in the true branch
                                                  // and the condition matches the Has shape, so the
                                                  // walk ends without a warning.
                                                  if (exists.Any(i => cfgIfElseStatement.Condition.Equals(i)))
                                                      break;
                                              }

                                          }
                                      }
                                  }

                                  // Only the paths still judged unguarded are handed on, so
                                  // NotifyA reports exactly the points kept in MatchingPointsA.
                                  r.Context.PathsA = newPaths;

                              }
                // CustomAction end

            ).NotifyA(this, assemblyFileReference, notifications).Execute();
        }

        #endregion
    }
}
