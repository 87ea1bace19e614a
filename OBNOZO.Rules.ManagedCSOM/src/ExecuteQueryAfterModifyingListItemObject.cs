/*
 * Reports property setter calls on ListItem in client code, checked against an ExecuteQuery call
 * on the client context. Visit runs a single builder chain per assembly. The chain starts at any
 * ListItem setter invocation, cuts paths at that point, filters them by ExecuteQuery, and reports
 * through this rule. The List and Web setter rules have the same shape.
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
    /// CheckId SPC019020 with Error severity. The Message wording matches the List and Web setter
    /// rules apart from the {0} value.
    /// </summary>
    [RuleMetadata(typeof(CSOMCorrectnessGroup), 
        CheckId = "SPC019020", 
        DisplayName = "You must call ClientContext.ExecuteQuery() to persist any changes to the server.", 
        Description = "When modifying the ListItem object you need to call ClientContext.ExecuteQuery in order to persist the changes to the server.", 
        DefaultSeverity = Severity.Error, 
        SharePointVersion = new[] { "14", "15", "16" }, 
        Message = "With '{0}' you may want to verify that you also call ClientContext.ExecuteQuery() to persist changes to the server.", 
        Remarks = "", 
        Links = new[] { 
            "MSDN: How to complete basic operations using SharePoint 2013 client library code", 
            "https://msdn.microsoft.com/en-us/library/office/fp179912.aspx"
        })]
    public class ExecuteQueryAfterModifyingListItemObject : Rule<AssemblyFile>
    {
        // One call handles one assembly. Results are added to the notifications collection passed
        // in, not returned.
        public override void Visit(AssemblyFile assemblyFileReference, NotificationCollection notifications)
        {
            // Assemblies without a Microsoft.SharePoint.Client reference are left out before any
            // control-flow work starts.
            if (!assemblyFileReference.ReferencesAssembly("Microsoft.SharePoint.Client"))
                return;

            // The start pattern has IsSetter set and no Name, so an assignment to any ListItem
            // property through its setter starts a path. A new ListItem property therefore needs
            // no change here.
            new CfgRuleBuilder<AstNode>(assemblyFileReference.Cfg)
                .CalculatePathsA(new CfgInvocationExpression() { DeclaringType = "Microsoft.SharePoint.Client.ListItem", IsSetter = true })
                .TruncateAllPathsAtPointA()
                .FilterPathA(RuleDirective.None, new CfgInvocationExpression() { DeclaringType = "Microsoft.SharePoint.Client.ClientRuntimeContext", Name = "ExecuteQuery" }, true)
                .NotifyA(this, assemblyFileReference, notifications)
                .Execute();
        }
    }
}
