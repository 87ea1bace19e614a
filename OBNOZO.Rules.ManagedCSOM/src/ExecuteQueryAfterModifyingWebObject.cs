/*
 * Reports property setter calls on Web objects in client code, checked against an ExecuteQuery
 * call on the client context. Like the List and ListItem setter rules, one builder chain runs per
 * assembly. Only the declaring type Microsoft.SharePoint.Client.Web and the metadata are specific
 * to this file.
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
    /// CheckId SPC019018 with Error severity. Unlike the List and ListItem setter rules, its
    /// DisplayName and Description refer to the Web object rather than the server.
    /// </summary>
    [RuleMetadata(typeof(CSOMCorrectnessGroup), 
        CheckId = "SPC019018", 
        DisplayName = "You must call ClientContext.ExecuteQuery() to persist any changes to the Web object.", 
        Description = "When modifying the Web object you need to call ClientContext.ExecuteQuery() in order to persist the changes to the object.", 
        DefaultSeverity = Severity.Error, 
        SharePointVersion = new[] { "14", "15", "16" }, 
        Message = "With '{0}' you may want to verify that you also call ClientContext.ExecuteQuery() to persist changes to the server.", 
        Remarks = "", 
        Links = new[] { 
            "MSDN: How to complete basic operations using SharePoint 2013 client library code", 
            "https://msdn.microsoft.com/en-us/library/office/fp179912.aspx"
        })]
    public class ExecuteQueryAfterModifyingWebObject : Rule<AssemblyFile>
    {
        // Visit takes one assembly and appends findings to the notifications collection it is
        // given.
        public override void Visit(AssemblyFile assemblyFileReference, NotificationCollection notifications)
        {
            // The early return for assemblies without the client library also spares them the path
            // calculation over their control-flow graph.
            if (!assemblyFileReference.ReferencesAssembly("Microsoft.SharePoint.Client"))
                return;
            // Any setter declared on Web starts a path, because only IsSetter is set. Paths are
            // truncated at that point and then filtered by ExecuteQuery on ClientRuntimeContext
            // with the flag true.
            new CfgRuleBuilder<AstNode>(assemblyFileReference.Cfg)
                .CalculatePathsA(new CfgInvocationExpression() { DeclaringType = "Microsoft.SharePoint.Client.Web", IsSetter = true  })
                .TruncateAllPathsAtPointA()
                .FilterPathA(RuleDirective.None, new CfgInvocationExpression() { DeclaringType = "Microsoft.SharePoint.Client.ClientRuntimeContext", Name = "ExecuteQuery" }, true)
                .NotifyA(this, assemblyFileReference, notifications)
                .Execute();
        }
    }
}
