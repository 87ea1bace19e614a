/*
 * Flags calls to CamlQuery.CreateAllItemsQuery() that pass no arguments, in code that references
 * the SharePoint client assembly. Visit builds one chain over the file's control flow graph. It
 * first gathers a path for each CreateAllItemsQuery call. A custom action then rebuilds both the
 * path list and the matching points so that only argument-less calls remain. NotifyA reports
 * whatever is left. The custom action has to refill MatchingPointsA and PathsA together, so that
 * the two stay in step for the notify step.
 */
using System.Collections.Generic;
using System.Linq;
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
    /// Severity is Suggestion, so a hit is advice and not an error; the rule covers SharePoint
    /// versions 14, 15 and 16.
    /// </summary>
    [RuleMetadata(typeof(CSOMPerformance),
            CheckId = "SPC229003",
            DisplayName = "Consider specifying the RowLimit and ViewFields parameters in order to optimize performance with CamlQuery.CreateAllItemsQuery()",
            Description =
                "When you work with the CamlQuery.CreateAllItemsQuery() method, you can optimize performance by specifying both the RowLimit and ViewFields parameters.",
            DefaultSeverity = Severity.Suggestion,
            SharePointVersion = new[] { "14", "15", "16" },
            Message = "Consider specifying the RowLimit and ViewFields parameters in order to optimize performance with 'CamlQuery.CreateAllItemsQuery()'",
            Remarks = "",
            Links = new[] { "Sam Example, CodeProject: Programming Efficiently with the SharePoint Client-Side Object Model", "http://www.codeproject.com/Articles/738008/Programming-Efficiently-with-the-SharePoint-Client#caml", "MSDN: CamlQuery.CreateAllItemsQuery method",
                "https://msdn.microsoft.com/en-us/library/ee543831.aspx"
            }
        )]
    public class AvoidUsingEmptyParameterForCamQueryCreateAllItemsQuery : Rule<AssemblyFile>
    {
        // Returns at once without touching notifications unless the file references
        // Microsoft.SharePoint.Client.
        public override void Visit(AssemblyFile assemblyFileReference, NotificationCollection notifications)
        {
            // Only analyze source code that references "Microsoft.SharePoint.Client":
            if (!assemblyFileReference.ReferencesAssembly("Microsoft.SharePoint.Client")) return;

            // Instantiate Rule Builder
            new OBNOZO.Sdk.Model.Extensions.ControlFlowGraph.CfgRuleBuilder<AstNode>(assemblyFileReference.Cfg)
                    // 1) Point-Calculation: Find all CamlQuery.CreateAllItemsQuery() calls
                    .CalculatePathsA(new CfgInvocationExpression
                    {
                        DeclaringType = "Microsoft.SharePoint.Client.CamlQuery",
                        Name = "CreateAllItemsQuery"
                    })

                    // 2) Custom Action: keep only the paths whose CreateAllItemsQuery() call has no arguments
                    .CustomAction(r =>
                    {
                        // Kept paths are collected into a new list and assigned at the end. PathsA
                        // is being enumerated by the loop below, so it must not be changed in
                        // place.
                        var pathstoKeep = new List<SimpleCfgPath>();
                        // Every point found in step 1 is dropped here. A point is added back only
                        // for a call that has no arguments, so a path whose call has arguments
                        // leaves no point behind.
                        r.Context.MatchingPointsA.Clear();
                        foreach (var p in r.Context.PathsA)
                        {
                            // Takes the first invocation on the path that is either the context's
                            // PointA or passes InvocationDepthCheck. First throws if nothing
                            // matches, so every path from step 1 is expected to hold such a call.
                            var firstCreateAllItemQueryCall = p.OfType<CfgInvocationExpression>().First(i =>
                            {
                                return (i.Equals(r.Context.PointA) || r.InvocationDepthCheck(i));
                            });

                            // A call such as CreateAllItemsQuery(100, "Title") has two arguments,
                            // so its path is dropped. A call to CreateAllItemsQuery() has none, so
                            // its path is kept.
                            if (!firstCreateAllItemQueryCall.Arguments.Any())
                            {
                                // The path and its call are added together, which keeps PathsA and
                                // MatchingPointsA the same length.
                                pathstoKeep.Add(p);
                                r.Context.MatchingPointsA.Add(firstCreateAllItemQueryCall);
                            }
                        }

                        // Replaces the path set so that NotifyA only sees the paths of
                        // argument-less calls.
                        r.Context.PathsA = pathstoKeep;
                    })

                    // 3) Notify on all remaining points
                    .NotifyA(this, assemblyFileReference, notifications)

                    // 4) Start Execution (.Execute())
                    .Execute();
        }
    }
}
