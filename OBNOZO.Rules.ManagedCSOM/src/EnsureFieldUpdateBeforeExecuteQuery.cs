/*
 * Reports calls to Field.Update in SharePoint client code, checked against the ExecuteQuery call
 * that sends queued changes to the server. Visit runs once per assembly. It skips any assembly
 * that does not reference the SharePoint client library, then passes that assembly's control-flow
 * graph through a single builder chain. The chain goes from start pattern to truncation, filter
 * and notification, and findings are reported under this rule's metadata.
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

    [RuleMetadata(typeof(CSOMCorrectnessGroup), 
        CheckId = "SPC019025", 
        DisplayName = "Ensure you are calling Field.Update() before ClientContext.ExecuteQuery() when modifying a Field object.", 
        Description = "When modifying a Field object, ensure you are calling Field.Update() before ClientContext.ExecuteQuery() in order to persist the changes to the object.", 
        DefaultSeverity = Severity.Error, 
        SharePointVersion = new[] { "14", "15", "16" }, 
        Message = "With '{0}' you should first call Field.Update() in order to persist changes on the object.", 
        Remarks = "", 
        Links = new[] { 
            "MSDN: How to complete basic operations using SharePoint 2013 client library code", 
            "https://msdn.microsoft.com/en-us/library/office/fp179912.aspx"
        })]
    public class EnsureFieldUpdateBeforeExecuteQuery : Rule<AssemblyFile>
    {
        // Findings go into the notifications collection passed in by the caller, not into a return
        // value, so this method adds to whatever the collection already holds.
        public override void Visit(AssemblyFile assemblyFileReference, NotificationCollection notifications)
        {
            // An assembly that does not reference the client library cannot contain these CSOM
            // calls, so returning here skips building any paths and adds no notifications for that
            // assembly.
            if (!assemblyFileReference.ReferencesAssembly("Microsoft.SharePoint.Client"))
                return;

            // The start pattern matches Update invocations whose declaring type is
            // Microsoft.SharePoint.Client.Field. The filter names ClientRuntimeContext because
            // ExecuteQuery is declared on that base class and ClientContext inherits it. The Web,
            // List and ListItem rules use the same filter with the flag true, so change them
            // together.
            new CfgRuleBuilder<AstNode>(assemblyFileReference.Cfg)
                .CalculatePathsA(new CfgInvocationExpression() { DeclaringType = "Microsoft.SharePoint.Client.Field", Name = "Update" })
                .TruncateAllPathsAtPointA()
                .FilterPathA(RuleDirective.None, new CfgInvocationExpression() { DeclaringType = "Microsoft.SharePoint.Client.ClientRuntimeContext", Name = "ExecuteQuery" }, true)
                .NotifyA(this, assemblyFileReference, notifications)
                .Execute();
        }
    }
}
