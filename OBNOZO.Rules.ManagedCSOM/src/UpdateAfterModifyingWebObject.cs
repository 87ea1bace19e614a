/*
 * Warns when a Web object is changed on a path that lacks a Web.Update() call. It follows the same
 * two-chain layout as the List rule. The first chain starts from assignments whose left side is a
 * Web member. The second starts from Web setter invocations. Both filter against Web.Update() with
 * the flag true and report through NotifyA into the same notifications collection. For example,
 * web.Title = "x" with no later web.Update() is the case the chains look for.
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
    /// Severity is Suggestion for versions 14 to 16. The {0} in Message takes the matched
    /// expression.
    /// </summary>
    [RuleMetadata(typeof(CSOMCorrectnessGroup),
        CheckId = "SPC019007",
        DisplayName = "You must call Update() to persist any changes to the Web object.",
        Description = "When modifying the Web object you need to call Web.Update() in order to persist the changes to the object.",
        DefaultSeverity = Severity.Suggestion,
        SharePointVersion = new[] { "14", "15", "16" },
        Message = "With '{0}' you may want to verify that you also call Web.Update() to persist changes to the object.",
        Remarks = "",
        Links = new[] { "MSDN: How to complete basic operations using SharePoint 2013 client library code",
            "https://msdn.microsoft.com/en-us/library/office/fp179912.aspx"
        }
    )]
    public class UpdateAfterModifyingWebObject : Rule<AssemblyFile>
    {
        // Returns early unless Microsoft.SharePoint.Client is referenced. The assignment chain is
        // executed before the setter chain is built, and each chain's DeclaringType names Web
        // only, with no derived types listed.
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
                            DeclaringType = "Microsoft.SharePoint.Client.Web"
                        }
                    })

                    // 2) Path Filtering. Beside the Point-Calculation the path should...
                    //    ...not contain a call of Web.Update()
                    .FilterPathA(RuleDirective.INCLUDE, new CfgInvocationExpression()
                    {
                        DeclaringType = "Microsoft.SharePoint.Client.Web",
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
                        DeclaringType = "Microsoft.SharePoint.Client.Web",
                        IsSetter = true
                    })

                    // 2) Path Filtering. Beside the Point-Calculation the path should...
                    // ...not contain a call of Web.Update() at some later point
                    .FilterPathA(RuleDirective.INCLUDE, new CfgInvocationExpression()
                    {
                        DeclaringType = "Microsoft.SharePoint.Client.Web",
                        Name = "Update"
                    }, true)

                    // 3) Notify on all remaining points
                    .NotifyA(this, assemblyFileReference, notifications)

                    // 4) Start Execution (.Execute())
                    .Execute();
        }
    }
}
