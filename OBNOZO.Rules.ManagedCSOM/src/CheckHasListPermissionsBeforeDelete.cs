/*
 * Reports List.DeleteObject calls that are not guarded by a permission check, in assemblies that
 * reference the SharePoint client library. Paths through each call come from a CfgRuleBuilder; a
 * custom action filters them and NotifyA reports what is left. A path survives when it never
 * mentions ManageLists or BasePermissions, or when climbing from the call to the enclosing method
 * finds no if whose passing branch holds the call and whose condition matches a permission
 * pattern.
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
          CheckId = "SPC059008",
          DisplayName = "Consider verifying that the user has sufficient permissions when calling List.DeleteObject()",
          Description = "Before deleting a List object, consider making sure that the user has permissions to perform that action.",
          DefaultSeverity = Severity.Medium,
          SharePointVersion = new string[] { "14", "15", "16" },
          Message = "Consider verifying that the user has sufficient permissions when calling '{0}'.",
          Remarks = "",
          Links = new string[] { }
  )]
    public class CheckHasListPermissionsBeforeDelete : Rule<Sdk.Model.AssemblyFile>
    {
        public override void Visit(Sdk.Model.AssemblyFile assemblyFileReference, NotificationCollection notifications)
        {
            // Without the SharePoint client reference there is nothing to check, so the rule
            // returns before touching the CFG.
            if (!assemblyFileReference.ReferencesAssembly("Microsoft.SharePoint.Client"))
                return;

            var webName = new CfgRuleBuilder<AstNode>(assemblyFileReference.Cfg)
                .CalculatePathsA(new CfgInvocationExpression() { DeclaringType = "Microsoft.SharePoint.Client.List", Name = "DeleteObject" });

            webName.CustomAction(r =>
            {
                //Consider verifying that the user has sufficient permissions to perform this action
                var permission = new CfgMemberReferenceExpression() { DeclaringType = "Microsoft.SharePoint.Client.PermissionKind", Name = "ManageLists" };
                // Any invocation on BasePermissions counts here, in addition to a reference to
                // ManageLists.
                var altPermission = new CfgInvocationExpression() { DeclaringType = "Microsoft.SharePoint.Client.BasePermissions" };

                // Guard patterns. Example: `if (perms.Has(PermissionKind.ManageLists)) {
                // list.DeleteObject(); }` has a Has condition, so that DeleteObject is filtered
                // out.
                var permissionsFilter = new SimpleCfgInstruction[]
                {
                    new CfgMemberReferenceExpression { FullName = "T System.Nullable`1::Value()" }
                    , 
                    new CfgInvocationExpression { FullName = "System.Boolean Microsoft.SharePoint.Client.BasePermissions::Has(Microsoft.SharePoint.Client.PermissionKind)" }
                    , 
                    new CfgInvocationExpression { DeclaringType = "Microsoft.SharePoint.Client.ClientResult`1<System.Boolean>", Name = "get_Value" }
                };

                var filteredPaths = new List<SimpleCfgPath>();
                
                // The old matching points are discarded; the loop adds one back for each path it
                // keeps.
                r.Context.MatchingPointsA.Clear();
                
                foreach (var setPath in r.Context.PathsA)
                {
                    // The path's instruction for the DeleteObject call itself; First throws if it
                    // is absent.
                    var firstInstruction = setPath.First(i => i.Equals(r.Context.PointA));

                    // A path that never touches ManageLists or BasePermissions cannot hold a
                    // guard, so it is reported at once without walking the syntax tree.
                    if (setPath.FirstOrDefault(i => i.Equals(permission) || i.Equals(altPermission)) == null)
                    {
                        filteredPaths.Add(setPath);
                        r.Context.MatchingPointsA.Add(firstInstruction);
                        continue;
                    }

                    var id = firstInstruction.Id;
                    //Find out where does it occur
                    var declaringNode = r.CFG.Index.GetNodeById(id);
                    //Is it in an if ?
                    do
                    {
                        // Each pass moves one level outward from the call, so guards several ifs
                        // above it are still found.
                        declaringNode = declaringNode.Parent;

                        // The climb stops at the method or anonymous method boundary, or at the top
                        // of the tree; no guard was met, so the call is reported.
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
                            // The earlier GetId test keeps this index lookup from using a missing
                            // id.
                            var cfgIfElseStatement = r.CFG.Index.SimpleInstructionIndex[declaringNode.Parent.GetId().Value] as CfgIfElseStatement;
                            
                            // A block entered only when the tested value is false, the true block
                            // of `if (!x)` or the else block of `if (x)`, is not protected by x,
                            // so the search continues outward.
                            if (unaryExpression != null && unaryExpression.Operator == UnaryOperatorType.Not && declaringNode.Role == IfElseStatement.TrueRole)
                                continue;
                            else if (unaryExpression == null && declaringNode.Role == IfElseStatement.FalseRole)
                                continue;

                            if (unaryExpression != null)
                            {
                                // For `if (!perms.Has(...)) { ... } else { list.DeleteObject(); }`
                                // the operand of ! is looked up by its own CFG id; a Has match
                                // drops the path.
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

                // Replacing PathsA leaves only unguarded paths, in step with MatchingPointsA, for
                // NotifyA.
                r.Context.PathsA = filteredPaths;

            }).NotifyA(this, assemblyFileReference, notifications).Execute();
        }
    }
}
