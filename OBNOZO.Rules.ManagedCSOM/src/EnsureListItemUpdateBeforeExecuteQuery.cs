/*
 * Reports ListItem.Update calls in client object model code, checked against an ExecuteQuery call
 * on the client context. It is the ListItem counterpart of the Field, Web and List Update rules
 * and has the same chain. The difference is that this chain's start pattern names
 * Microsoft.SharePoint.Client.ListItem, and the metadata, including its Message text, is this
 * rule's own.
 */
namespace OBNOZO.Rules.ManagedCSOM
{
    using OBNOZO.Sdk.Model;
    using OBNOZO.Sdk.Model.Extensions;
    using OBNOZO.Sdk.Model.Extensions.ControlFlowGraph;
    using OBNOZO.Sdk.Model.Extensions.ControlFlowGraph.CfgNodes;
    using OBNOZO.Sdk.Rules;
    using OBNOZO.Sdk;
    using ICSharpCode.Decompiler.CSharp.Syntax;


    /// <summary>
    /// CheckId SPC019022 with Error severity. Message carries one {0} placeholder, like the other
    /// rules in this group.
    /// </summary>
    [RuleMetadata(typeof(CSOMCorrectnessGroup),
        CheckId = "SPC019022", 
        DisplayName = "Ensure you are calling ListItem.Update() before ClientContext.ExecuteQuery() when modifying a List Item.", 
        Description = "When modifying a ListItem object, ensure you are calling ListItem.Update() before ClientContext.ExecuteQuery() in order to persist the changes to the object.", 
        DefaultSeverity = Severity.Error, 
        SharePointVersion = new[] { "14", "15", "16" }, 
        Message = "With '{0}' you should also call ClientRuntimeContext.ExecuteQuery() in order to persist changes on the object.", 
        Remarks = "", 
        Links = new[] { 
            "MSDN: How to complete basic operations using SharePoint 2013 client library code", 
            "https://msdn.microsoft.com/en-us/library/office/fp179912.aspx"
        })]
    public class EnsureListItemUpdateBeforeExecuteQuery : Rule<AssemblyFile>
    {
        // Visit receives one assembly per call and adds any findings to the shared notifications
        // collection.
        public override void Visit(AssemblyFile assemblyFileReference, NotificationCollection notifications)
        {
            // If the assembly has no Microsoft.SharePoint.Client reference, the method ends with
            // no notifications and no path calculation.
            if (!assemblyFileReference.ReferencesAssembly("Microsoft.SharePoint.Client"))
                return;

            // Paths start at Update invocations declared on ListItem and are truncated at that
            // point. They are then filtered by ExecuteQuery on ClientRuntimeContext with the flag
            // true, and the rule and the assembly are handed to NotifyA for reporting.
            new CfgRuleBuilder<AstNode>(assemblyFileReference.Cfg)
                .CalculatePathsA(new CfgInvocationExpression() { DeclaringType = "Microsoft.SharePoint.Client.ListItem", Name = "Update" })
                .TruncateAllPathsAtPointA()
                .FilterPathA(RuleDirective.None, new CfgInvocationExpression() { DeclaringType = "Microsoft.SharePoint.Client.ClientRuntimeContext", Name = "ExecuteQuery" }, true)
                .NotifyA(this, assemblyFileReference, notifications)
                .Execute();
        }
    }
}
