/*
 * Warns when a SharePoint List object is changed on a path that has no List.Update() call, so the
 * change would never be persisted. Visit runs two chains, one after the other, over the same
 * control flow graph, and both write into the same notifications collection. The first chain
 * starts from assignment expressions whose left side is a member of List. The second starts from
 * setter invocations declared on List. Both filter their paths against a List.Update() invocation
 * and report the start points that remain. Together, the two patterns cover a property change
 * whether it appears as an assignment or as a setter call.
 */
using ICSharpCode.Decompiler.CSharp.Syntax;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Rules;
using OBNOZO.Sdk.Model.Extensions.ControlFlowGraph;
using OBNOZO.Sdk.Model.Extensions.ControlFlowGraph.CfgNodes;
using OBNOZO.Sdk.Model.Extensions;

namespace OBNOZO.Rules.ManagedCSOM
{
    /// <summary>
    /// Severity is Suggestion for versions 14 to 16. The message asks the user to verify, since the
    /// match is based only on the path.
    /// </summary>
    [RuleMetadata(typeof(CSOMCorrectnessGroup),
        CheckId = "SPC019008",
        DisplayName = "You must call List.Update() to persist any changes to the List object.",
        Description = "When modifying the List object you need to call List.Update() in order to persist the changes to the object. ",
        DefaultSeverity = Severity.Suggestion,
        SharePointVersion = new[] { "14", "15", "16" },
        Message = "With '{0}' you may want to verify that you also call List.Update() to persist changes to the object.",
        Remarks = "",
        Links = new[] { "MSDN: How to complete basic operations using SharePoint 2013 client library code",
            "https://msdn.microsoft.com/en-us/library/office/fp179912.aspx"
        }
    )]
    public class UpdateAfterModifyingListObject : Rule<AssemblyFile>
    {
        // The first chain runs through Execute before the second builder is created. The two share
        // nothing but assemblyFileReference.Cfg and notifications. Both pass true as the last
        // argument to FilterPathA, while the Field rule passes false with the same INCLUDE
        // directive.
        public override void Visit(AssemblyFile assemblyFileReference, NotificationCollection notifications)
        {
            // Only analyze source code that references "Microsoft.SharePoint.Client":
            if (!assemblyFileReference.ReferencesAssembly("Microsoft.SharePoint.Client")) return;

            // Instantiate Rule Builder
            new OBNOZO.Sdk.Model.Extensions.ControlFlowGraph.CfgRuleBuilder<AstNode>(assemblyFileReference.Cfg)
                    // 1) Point-Calculation: Find all paths of the start points
                    .CalculatePathsA(new CfgAssignmentExpression()
                    {
                        Left = new CfgMemberReferenceExpression()
                        {
                            DeclaringType = "Microsoft.SharePoint.Client.List"
                        }
                    })

                    // 2) Path Filtering. Beside the Point-Calculation the path should...
                    // ...not contain a call of List.Update()
                    .FilterPathA(RuleDirective.INCLUDE, new CfgInvocationExpression()
                    {
                        DeclaringType = "Microsoft.SharePoint.Client.List",
                        Name = "Update"
                    }, true)

                    // 3) Notify on all remaining points
                    .NotifyA(this, assemblyFileReference, notifications)

                    // 4) Start Execution (.Execute())
                    .Execute();

            // Find all paths of all manipulating subsequent points
            new OBNOZO.Sdk.Model.Extensions.ControlFlowGraph.CfgRuleBuilder<AstNode>(assemblyFileReference.Cfg)
                    // 1) Point-Calculation: Find all paths of the start points
                    .CalculatePathsA(new CfgInvocationExpression()
                    {
                        DeclaringType = "Microsoft.SharePoint.Client.List",
                        IsSetter = true
                    })

                    // 2) Path Filtering. Beside the Point-Calculation the path should...
                    // ...not contain a call of List.Update() at some later point
                    .FilterPathA(RuleDirective.INCLUDE, new CfgInvocationExpression()
                    {
                        DeclaringType = "Microsoft.SharePoint.Client.List",
                        Name = "Update"
                    }, true)

                    // 3) Notify on all remaining points
                    .NotifyA(this, assemblyFileReference, notifications)

                    // 4) Start Execution (.Execute())
                    .Execute();
        }
    }
}
