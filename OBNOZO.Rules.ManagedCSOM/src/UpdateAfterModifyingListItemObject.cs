/*
 * Warns when a ListItem field value or property is changed on a path that lacks a
 * ListItem.Update() call. Visit runs two chains over the file's control flow graph. The first
 * starts from indexer assignments whose target is a ListItem, such as item["Title"] = value. The
 * second starts from setter invocations declared on ListItem. Both filter against
 * ListItem.Update() with the flag true and report into the same notifications collection.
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
        CheckId = "SPC019010",
        DisplayName = "You must call Update() to persist any changes to the ListItem object.",
        Description = "When modifying the ListItem object you need to call ListItem.Update() in order to persist the changes to the object.",
        DefaultSeverity = Severity.Suggestion,
        SharePointVersion = new[] { "14", "15", "16" },
        Message = "With '{0}' you may want to verify that you also call ListItem.Update() to persist changes to the object.",
        Remarks = "",
        Links = new[] { "MSDN: How to complete basic operations using SharePoint 2013 client library code",
            "https://msdn.microsoft.com/en-us/library/office/fp179912.aspx"
        }
    )]
    public class UpdateAfterModifyingListItemObject : Rule<AssemblyFile>
    {
        // The first pattern matches through CfgIndexerExpression, and its Target identifier is
        // given by Namespace and Name rather than by a full DeclaringType string. That means
        // item["Title"] = "x" is matched, while a plain property assignment on a ListItem is left
        // to the setter chain that follows. The two chains run one after the other and share only
        // the Cfg and notifications.
        public override void Visit(AssemblyFile assemblyFileReference, NotificationCollection notifications)
        {
            // Only analyze source code that references "Microsoft.SharePoint.Client":
            if (!assemblyFileReference.ReferencesAssembly("Microsoft.SharePoint.Client")) return;

            // Instantiate Rule Builder
            new OBNOZO.Sdk.Model.Extensions.ControlFlowGraph.CfgRuleBuilder<AstNode>(assemblyFileReference.Cfg)
                    // 1) Point-Calculation: Find all paths of the start points
                    .CalculatePathsA(new CfgAssignmentExpression()
                    {
                        Left = new CfgIndexerExpression()
                        {
                            Target = new CfgIdentifierExpression()
                            {
                                Namespace = "Microsoft.SharePoint.Client",
                                Name = "ListItem"
                            }
                        }
                    })

                    // 2) Path Filtering. Beside the Point-Calculation the path should...
                    //    ...not contain a call of ListItem.Update()
                    .FilterPathA(RuleDirective.INCLUDE, new CfgInvocationExpression()
                    {
                        DeclaringType = "Microsoft.SharePoint.Client.ListItem",
                        Name = "Update"
                    }, true)

                    // 3) Notify on all remaining points
                    .NotifyA(this, assemblyFileReference, notifications)

                    // 4) Start Execution (.Execute())
                    .Execute();

            // Find all paths of all manipulating subsequent points
            new OBNOZO.Sdk.Model.Extensions.ControlFlowGraph.CfgRuleBuilder<AstNode>(assemblyFileReference.Cfg)
                    // 1) Point-Calculation: Find all paths of the start points
                    .CalculatePathsA(new CfgInvocationExpression
                    {
                        DeclaringType = "Microsoft.SharePoint.Client.ListItem",
                        IsSetter = true
                    })

                    // 2) Path Filtering. Beside the Point-Calculation the path should...
                    //    ...not contain a call of ListItem.Update() at some later point
                    .FilterPathA(RuleDirective.INCLUDE, new CfgInvocationExpression
                    {
                        DeclaringType = "Microsoft.SharePoint.Client.ListItem",
                        Name = "Update"
                    }, true)

                    // 3) Notify on all remaining points
                    .NotifyA(this, assemblyFileReference, notifications)

                    // 4) Start Execution (.Execute())
                    .Execute();
        }
    }
}
