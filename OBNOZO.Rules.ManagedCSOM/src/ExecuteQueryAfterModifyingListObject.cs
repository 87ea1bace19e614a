/*
 * Reports property setter calls on List objects in client code, checked against an ExecuteQuery
 * call on the client context. A single builder chain over the assembly's control-flow graph does
 * the work, in this order: calculate paths from List setters, truncate them at that point, filter
 * by ExecuteQuery on ClientRuntimeContext, then notify.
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
    /// CheckId SPC019019 with Error severity. The Description string ends with a trailing space
    /// that is part of the stored text.
    /// </summary>
    [RuleMetadata(typeof(CSOMCorrectnessGroup),
        CheckId = "SPC019019", 
        DisplayName = "You must call ClientContext.ExecuteQuery() to persist any changes to the server.", 
        Description = "When modifying the List object you need to call ClientContext.ExecuteQuery() in order to persist the changes to the server. ", 
        DefaultSeverity = Severity.Error, 
        SharePointVersion = new[] { "14", "15", "16" }, 
        Message = "With '{0}' you may want to verify that you also call ClientContext.ExecuteQuery() to persist changes to the server.", 
        Remarks = "", 
        Links = new[] { 
            "MSDN: How to complete basic operations using SharePoint 2013 client library code", 
            "https://msdn.microsoft.com/en-us/library/office/fp179912.aspx"
        })]
    public class ExecuteQueryAfterModifyingListObject : Rule<AssemblyFile>
    {
        // Called once per assembly. Any findings are appended to the caller's notification
        // collection.
        public override void Visit(AssemblyFile assemblyFileReference, NotificationCollection notifications)
        {
            // Returns without notifications when the client library is not referenced, because no
            // List type can occur in such an assembly.
            if (!assemblyFileReference.ReferencesAssembly("Microsoft.SharePoint.Client"))
                return;
            // Because Name is left unset and IsSetter is true, this pattern covers every List
            // property setter. The ExecuteQuery filter is the base-class pattern shared by every
            // rule in this group.
            new CfgRuleBuilder<AstNode>(assemblyFileReference.Cfg)
                .CalculatePathsA(new CfgInvocationExpression() { DeclaringType = "Microsoft.SharePoint.Client.List", IsSetter = true })
                .TruncateAllPathsAtPointA()
                .FilterPathA(RuleDirective.None, new CfgInvocationExpression() { DeclaringType = "Microsoft.SharePoint.Client.ClientRuntimeContext", Name = "ExecuteQuery" }, true)
                .NotifyA(this, assemblyFileReference, notifications)
                .Execute();
        }
    }
}
