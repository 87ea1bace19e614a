/*
 * Warns when a ClientContext member is used on a path that has no ExecuteQuery() call. Without
 * that call, the queued request is never sent. Visit returns early unless the SharePoint client
 * assembly is referenced. It then runs a single chain over the file's control flow graph: it
 * collects paths from every ClientContext member reference, filters them against an ExecuteQuery
 * invocation, and reports the remaining start points. ExecuteQuery is declared on
 * ClientRuntimeContext, the base class of ClientContext, which is why the filter names that type.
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
    /// The {0} in Message is filled with the matched expression for each notification; severity is
    /// Suggestion, for SharePoint versions 14 to 16.
    /// </summary>
    [RuleMetadata(typeof(CSOMCorrectnessGroup),
        CheckId = "SPC019013",
        DisplayName = "Don't forget to call ClientContext.ExecuteQuery()",
        Description = "When you work with the ClientContext and retrieve data it is important to call ClientContext.ExecuteQuery() to send the request to the server.",
        DefaultSeverity = Severity.Suggestion,
        SharePointVersion = new[] { "14", "15", "16" },
        Message = "With '{0}' you may want to also call ClientContext.ExecuteQuery().",
        Remarks = "",
        Links = new[] { "MSDN: How to complete basic operations using SharePoint 2013 client library code",
            "https://msdn.microsoft.com/en-us/library/office/fp179912.aspx"
        }
    )]
    public class DontOmitExecuteQuery : Rule<AssemblyFile>
    {
        // The start pattern sets only DeclaringType and no Name, so any property or method
        // reference on a ClientContext opens a path. The filter passes false as its last argument,
        // where the Update rules pass true.
        public override void Visit(AssemblyFile assemblyFileReference, NotificationCollection notifications)
        {
            // Only analyze source code that references "Microsoft.SharePoint.Client":
            if (!assemblyFileReference.ReferencesAssembly("Microsoft.SharePoint.Client")) return;

            // Instantiate Rule Builder
            new OBNOZO.Sdk.Model.Extensions.ControlFlowGraph.CfgRuleBuilder<AstNode>(assemblyFileReference.Cfg)
                    // 1) Point-Calculation: Find all paths of the start points
                    .CalculatePathsA(new CfgMemberReferenceExpression()
                    {
                        DeclaringType = "Microsoft.SharePoint.Client.ClientContext"
                    })

                    // 2) Path Filtering. Beside the Point-Calculation the path should...
                    // ...not contain a call of ClientContext.ExecuteQuery()
                    .FilterPathA(RuleDirective.INCLUDE, new CfgInvocationExpression()
                    {
                        DeclaringType = "Microsoft.SharePoint.Client.ClientRuntimeContext",
                        Name = "ExecuteQuery"
                    }, false)

                    // 3) Notify on all remaining points
                    .NotifyA(this, assemblyFileReference, notifications)

                    // 4) Start Execution (.Execute())
                    .Execute();
        }
    }
}
