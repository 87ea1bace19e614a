/*
 * Reports List.Update calls in SharePoint client code, checked against an ExecuteQuery call on the
 * client context. One builder chain per assembly does all the work. It uses the same step order as
 * the other Update rules, and only the declaring type in the start pattern differs.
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
    /// CheckId SPC019023 and Error severity. The single {0} in Message is the only placeholder, so
    /// a format call that passes one value fills it.
    /// </summary>
    [RuleMetadata(typeof(CSOMCorrectnessGroup),
        CheckId = "SPC019023", 
        DisplayName = "Ensure you are calling List.Update() before ClientContext.ExecuteQuery() when modifying a List object.", 
        Description = "When modifying a List object, ensure you are calling List.Update() before ClientContext.ExecuteQuery() in order to persist the changes to the object.", 
        DefaultSeverity = Severity.Error, 
        SharePointVersion = new[] { "14", "15", "16" }, 
        Message = "With '{0}' you should first call List.Update() in order to persist changes on the object.", 
        Remarks = "", 
        Links = new[] { 
            "MSDN: How to complete basic operations using SharePoint 2013 client library code", 
            "https://msdn.microsoft.com/en-us/library/office/fp179912.aspx"
        })]
    public class EnsureListUpdateBeforeExecuteQuery : Rule<AssemblyFile>
    {
        // This is the only entry point of the rule. Everything it finds is added to the
        // notifications argument.
        public override void Visit(AssemblyFile assemblyFileReference, NotificationCollection notifications)
        {
            // This guard keeps assemblies that never reference the client library out of path
            // calculation entirely.
            if (!assemblyFileReference.ReferencesAssembly("Microsoft.SharePoint.Client"))
                return;

            // The start pattern requires both the declaring type Microsoft.SharePoint.Client.List
            // and the method name Update. The filter step uses ExecuteQuery on
            // ClientRuntimeContext, the base type that declares it. Keep the step order:
            // TruncateAllPathsAtPointA comes between CalculatePathsA and FilterPathA in every
            // sibling Update rule.
            new CfgRuleBuilder<AstNode>(assemblyFileReference.Cfg)
                .CalculatePathsA(new CfgInvocationExpression() { DeclaringType = "Microsoft.SharePoint.Client.List", Name = "Update" })
                .TruncateAllPathsAtPointA()
                .FilterPathA(RuleDirective.None, new CfgInvocationExpression() { DeclaringType = "Microsoft.SharePoint.Client.ClientRuntimeContext", Name = "ExecuteQuery" }, true)
                .NotifyA(this, assemblyFileReference, notifications)
                .Execute();
        }
    }
}
