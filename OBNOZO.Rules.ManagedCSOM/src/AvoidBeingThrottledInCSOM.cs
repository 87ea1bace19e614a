/*
 * Reports ClientContext.ExecuteQuery() calls that are not inside a loop, so that the user
 * considers a pattern for retrying when SharePoint throttles the request. Unlike the other rules,
 * it collects matching AST nodes with AstNodes and does not calculate paths. A custom action then
 * records the ids of calls that are not in a loop and narrows MatchingPointsA to those ids before
 * NotifyA reports them. The ids are what link the AstNodesA list to the MatchingPointsA list.
 */
using System.Collections.Generic;
using System.Linq;
using ICSharpCode.Decompiler.CSharp.Syntax;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Model.Extensions;
using OBNOZO.Sdk.Rules;
using OBNOZO.Sdk.Model.Extensions.ControlFlowGraph;
using OBNOZO.Sdk.Model.Extensions.ControlFlowGraph.CfgNodes;

namespace OBNOZO.Rules.ManagedCSOM
{
    /// <summary>
    /// Severity is Suggestion. This rule also covers SharePoint version 12, which the other rules
    /// here do not.
    /// </summary>
    [RuleMetadata(typeof(CSOMBestPracticesGroup),
        CheckId = "SPC059001",
        DisplayName = "Consider implementing a pattern to avoid throttling with ClientContext.ExecuteQuery()",
        Description = "SharePoint uses throttling to maintain optimal performance and reliability. Throttling limits the number of user actions or concurrent calls (by script or code) to prevent overuse of resources. Make sure you implement a pattern to retry your code execution in case you should get throttled.",
        DefaultSeverity = Severity.Suggestion,
        SharePointVersion = new[] { "12", "14", "15", "16" },
        Message = "With '{0}' you may want to consider implementing a pattern to avoid throttling.",
        Remarks = "",
        Links = new[] { "MSDN: How to avoid getting throttled or blocked in SharePoint Online",
            "https://msdn.microsoft.com/EN-US/library/office/dn889829.aspx",
            "GitHub: SharePoint Online Throttling",
            "https://github.com/OfficeDev/PnP/tree/dev/Samples/Core.Throttling"
        }
    )]
    public class AvoidBeingThrottledInCSOM : Rule<AssemblyFile>
    {
        // Returns early unless Microsoft.SharePoint.Client is referenced. The pattern names
        // ClientRuntimeContext because ExecuteQuery is declared on that base class of
        // ClientContext.
        public override void Visit(AssemblyFile assemblyFileReference, NotificationCollection notifications)
        {
            // Only analyze source code that references "Microsoft.SharePoint.Client":
            if (!assemblyFileReference.ReferencesAssembly("Microsoft.SharePoint.Client")) return;

            // Instantiate Rule Builder
            new OBNOZO.Sdk.Model.Extensions.ControlFlowGraph.CfgRuleBuilder<AstNode>(assemblyFileReference.Cfg)
                    .AstNodes(new CfgInvocationExpression
                    {
                        DeclaringType = "Microsoft.SharePoint.Client.ClientRuntimeContext",
                        Name = "ExecuteQuery"
                    })

                    .CustomAction(r =>
                    {
                        // Holds the ids of ExecuteQuery calls that are not in a loop. These calls
                        // are the ones that will be reported.
                        var idsToKeep = new List<int>();
                        foreach (var an in r.Context.AstNodesA)
                        {
                            // A call inside a while or for block, as in a retry loop, fails this
                            // test and is not kept. A single call made outside any loop is kept.
                            if (!an.InLoop())
                            {
                                // Value throws if GetId returns no id, so every matched node is
                                // expected to carry one.
                                idsToKeep.Add(an.GetId().Value);
                            }
                        }

                        // Keeps a point only if its Id was recorded above. With ids 3 and 7 kept,
                        // a point with Id 5 is dropped. Contains scans the list once for each
                        // point.
                        r.Context.MatchingPointsA = r.Context.MatchingPointsA.Where(i => idsToKeep.Contains(i.Id)).ToList();
                    })

                    // 3) Notify on all remaining points
                    .NotifyA(this, assemblyFileReference, notifications)

                    // 4) Start Execution (.Execute())
                    .Execute();
        }
    }
}
