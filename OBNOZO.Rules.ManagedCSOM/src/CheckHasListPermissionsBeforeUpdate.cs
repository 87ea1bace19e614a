/*
 * Reports List.Update calls made without a permission guard, in assemblies that reference the
 * SharePoint client library. A CfgRuleBuilder produces the paths through each Update call; a
 * custom action walks each call's enclosing syntax to decide whether it sits under a permission
 * check, and NotifyA reports the rest. A path with no ManageLists reference and no BasePermissions
 * call is reported straight away. Other paths are dropped only when an if on the way up guards the
 * call.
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
          CheckId = "SPC059007",
          DisplayName = "Consider verifying that the user has sufficient permissions when calling List.Update()",
          Description = "Before updating a List object, consider making sure the user has permissions to perform that action.",
          DefaultSeverity = Severity.Medium,
          SharePointVersion = new string[] { "14", "15", "16" },
          Message = "Consider verifying that the user has sufficient permissions when calling '{0}'",
          Remarks = "",
          Links = new string[] { }
  )]
    public class CheckHasListPermissionsBeforeUpdate : Rule<Sdk.Model.AssemblyFile>
    {
        public override void Visit(Sdk.Model.AssemblyFile assemblyFileReference, NotificationCollection notifications)
        {
            // The rule ends early for assemblies without the client library reference, so no paths
            // are built for them.
            if (!assemblyFileReference.ReferencesAssembly("Microsoft.SharePoint.Client"))
                return;

            var webName = new CfgRuleBuilder<AstNode>(assemblyFileReference.Cfg)
                .CalculatePathsA(new CfgInvocationExpression() { DeclaringType = "Microsoft.SharePoint.Client.List", Name = "Update" });

            webName.CustomAction(r =>
            {
                //Consider verifying that the user has sufficient permissions to perform this action
                var permission = new CfgMemberReferenceExpression() { DeclaringType = "Microsoft.SharePoint.Client.PermissionKind", Name = "ManageLists" };
                // A path needs this call or the ManageLists reference before any if around the
                // call is examined.
                var altPermission = new CfgInvocationExpression() { DeclaringType = "Microsoft.SharePoint.Client.BasePermissions" };

                // Instructions that count as a permission guard in an if condition, whether tested
                // directly or under a leading !.
                var permissionsFilter = new SimpleCfgInstruction[]
                {
                    new CfgMemberReferenceExpression { FullName = "T System.Nullable`1::Value()" }
                    , 
                    new CfgInvocationExpression { FullName = "System.Boolean Microsoft.SharePoint.Client.BasePermissions::Has(Microsoft.SharePoint.Client.PermissionKind)" }
                    , 
                    new CfgInvocationExpression { DeclaringType = "Microsoft.SharePoint.Client.ClientResult`1<System.Boolean>", Name = "get_Value" }
                };

                var filteredPaths = new List<SimpleCfgPath>();


                // MatchingPointsA is refilled below together with filteredPaths, so each reported
                // path keeps its own Update call.
                r.Context.MatchingPointsA.Clear();

                foreach (var setPath in r.Context.PathsA)
                {
                    // The Update call on this path; First throws if the path does not contain it.
                    var firstInstruction = setPath.First(i => i.Equals(r.Context.PointA));

                    // No permission-related instruction anywhere on the path: it is kept and
                    // reported without climbing.
                    if (setPath.FirstOrDefault(i => i.Equals(permission) || i.Equals(altPermission)) == null)
                    {
                        filteredPaths.Add(setPath);
                        r.Context.MatchingPointsA.Add(firstInstruction);
                        continue;
                    }

                    // The call's id maps back to its syntax node, the start of the outward climb.
                    var id = firstInstruction.Id;
                    //Find out where does it occur
                    var declaringNode = r.CFG.Index.GetNodeById(id);
                    //Is it in an if ?
                    do
                    {
                        declaringNode = declaringNode.Parent;

                        // A method or anonymous method boundary, or the tree root, ends the climb
                        // without a guard, so this path is reported.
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
                            // The if's id was checked above, so this index entry exists; its
                            // Condition is compared with the guard patterns below.
                            var cfgIfElseStatement = r.CFG.Index.SimpleInstructionIndex[declaringNode.Parent.GetId().Value] as CfgIfElseStatement;
                            
                            // Example: in `if (!ok) { list.Update(); }` the block is the true
                            // branch under !, so ok cannot guard it; the loop skips to the next
                            // enclosing if.
                            if (unaryExpression != null && unaryExpression.Operator == UnaryOperatorType.Not && declaringNode.Role == IfElseStatement.TrueRole)
                                continue;
                            else if (unaryExpression == null && declaringNode.Role == IfElseStatement.FalseRole)
                                continue;

                            if (unaryExpression != null)
                            {
                                // Example: in `if (!perms.Has(...)) return; else list.Update();`
                                // the else branch runs when Has is true, so the unwrapped Has call
                                // matches and the path is dropped.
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

                // From here NotifyA sees only paths that no permission check guards.
                r.Context.PathsA = filteredPaths;
            }).NotifyA(this, assemblyFileReference, notifications)
            .Execute();
        }
    }
}
