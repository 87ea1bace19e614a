/*
 * Reports calls to Web.Update in SharePoint client code, checked against a later ExecuteQuery on
 * the client context. It follows the same pattern as the Field, List and ListItem rules. Only the
 * start pattern's declaring type and the rule metadata differ, so a change to the chain shape
 * usually belongs in all four files.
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
    /// CheckId SPC019024 and Error severity identify this rule in results. Message has a single {0}
    /// slot that is filled when a notification is reported.
    /// </summary>
    [RuleMetadata(typeof(CSOMCorrectnessGroup),
        CheckId = "SPC019024", 
        DisplayName = "Ensure you are calling Web.Update() before ClientContext.ExecuteQuery() when modifying a Web object.", 
        Description = "When modifying a Web object, ensure you are calling Web.Update() before ClientContext.ExecuteQuery() in order to persist the changes to the object.", 
        DefaultSeverity = Severity.Error, 
        SharePointVersion = new[] { "14", "15", "16" }, 
        Message = "When calling '{0}' you should first call Web.Update() in order to persist changes on the object.", 
        Remarks = "", 
        Links = new[] { 
            "MSDN: How to complete basic operations using SharePoint 2013 client library code", 
            "https://msdn.microsoft.com/en-us/library/office/fp179912.aspx"
        })]
    public class EnsureWebUpdateBeforeExecuteQuery : Rule<AssemblyFile>
    {
        // Visit is called once for each assembly, with a notification collection that the caller
        // owns and shares.
        public override void Visit(AssemblyFile assemblyFileReference, NotificationCollection notifications)
        {
            // Returns early when the assembly has no Microsoft.SharePoint.Client reference, so
            // plain .NET assemblies produce no work and no notifications.
            if (!assemblyFileReference.ReferencesAssembly("Microsoft.SharePoint.Client"))
                return;

            // Update is matched through the declaring type Microsoft.SharePoint.Client.Web. Paths
            // are cut at the matched point before ExecuteQuery on ClientRuntimeContext is applied
            // as the filter with the flag true.
            new CfgRuleBuilder<AstNode>(assemblyFileReference.Cfg)
                .CalculatePathsA(new CfgInvocationExpression() { DeclaringType = "Microsoft.SharePoint.Client.Web", Name = "Update" })
                .TruncateAllPathsAtPointA()
                .FilterPathA(RuleDirective.None, new CfgInvocationExpression() { DeclaringType = "Microsoft.SharePoint.Client.ClientRuntimeContext", Name = "ExecuteQuery" }, true)
                .NotifyA(this, assemblyFileReference, notifications)
                .Execute();
        }
    }
}
