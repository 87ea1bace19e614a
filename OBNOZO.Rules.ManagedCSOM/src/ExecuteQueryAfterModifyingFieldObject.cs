/*
 * Finds writes to Field objects and to the typed field classes listed below, and relates them to
 * ExecuteQuery on the client context. For each listed type, Visit runs two independent builder
 * chains over the same control-flow graph. One chain starts at assignments whose left side is a
 * member of that type, and the other starts at setter invocations declared on it. Both chains
 * report through this rule, so with 12 types and 2 chains each, one assembly is checked by up to
 * 24 passes.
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
    /// CheckId SPC019021 with Error severity. Every pass below reports through this single metadata
    /// entry, so all findings share this Message.
    /// </summary>
    [RuleMetadata(typeof(CSOMCorrectnessGroup), 
        CheckId = "SPC019021", 
        DisplayName = "You must call ClientContext.ExecuteQuery() to persist any changes to the server.", 
        Description = "When modifying a Field object you need to call ClientContext.ExecuteQuery() in order to persist the changes to the server.", 
        DefaultSeverity = Severity.Error, 
        SharePointVersion = new[] { "14", "15", "16" }, 
        Message = "With '{0}' you may want to verify that you also call ClientContext.ExecuteQuery() to persist changes to the server.", 
        Remarks = "", 
        Links = new[] { 
            "MSDN: How to complete basic operations using SharePoint 2013 client library code", 
            "https://msdn.microsoft.com/en-us/library/office/fp179912.aspx"
        })]
    public class ExecuteQueryAfterModifyingFieldObject : Rule<AssemblyFile>
    {
        public override void Visit(AssemblyFile assemblyFileReference, NotificationCollection notifications)
        {
            // The reference check runs once, before the loop, so an assembly without the client
            // library skips all 24 passes.
            if (!assemblyFileReference.ReferencesAssembly("Microsoft.SharePoint.Client"))
                return;
            // Each entry is used as the DeclaringType in both patterns in the loop body. Covering
            // another field class means adding its full name here, which adds two passes for every
            // assembly.
            foreach (var declaringType in new[] {
                "Microsoft.SharePoint.Client.Field",
                "Microsoft.SharePoint.Client.FieldCalculated",
                "Microsoft.SharePoint.Client.FieldComputed",
                "Microsoft.SharePoint.Client.FieldDateTime",
                "Microsoft.SharePoint.Client.FieldGeolocation",
                "Microsoft.SharePoint.Client.FieldGuid",
                "Microsoft.SharePoint.Client.FieldLookup",
                "Microsoft.SharePoint.Client.FieldMultiChoice",
                "Microsoft.SharePoint.Client.FieldMultiLineText",
                "Microsoft.SharePoint.Client.FieldNumber",
                "Microsoft.SharePoint.Client.FieldText",
                "Microsoft.SharePoint.Client.FieldUrl"
            })
            {

                // In the assignment pass, only the declaring type of the left-hand member is
                // constrained and no member name is set, so a write to any member of the type
                // starts a path. This chain has no TruncateAllPathsAtPointA step.
                var assignment = new CfgRuleBuilder<AstNode>(assemblyFileReference.Cfg)
                        .CalculatePathsA(new CfgAssignmentExpression() { Left = new CfgMemberReferenceExpression() { DeclaringType = declaringType } });

                // This filter passes true as its last argument, like the setter pass below and
                // the sibling rules.
                assignment.FilterPathA(RuleDirective.None, new CfgInvocationExpression() { DeclaringType = "Microsoft.SharePoint.Client.ClientRuntimeContext", Name = "ExecuteQuery" }, true)
                          .NotifyA(this, assemblyFileReference, notifications)
                          .Execute();


                // In the setter pass, IsSetter is set and Name is left empty, so the pattern
                // covers every setter declared on the type rather than one property.
                var invocation = new CfgRuleBuilder<AstNode>(assemblyFileReference.Cfg)
                        .CalculatePathsA(new CfgInvocationExpression() { DeclaringType = declaringType, IsSetter = true });

                // This uses the same ExecuteQuery filter as the other rules in this group,
                // declared on ClientRuntimeContext, with the flag true.
                invocation.FilterPathA(RuleDirective.None, new CfgInvocationExpression() { DeclaringType = "Microsoft.SharePoint.Client.ClientRuntimeContext", Name = "ExecuteQuery" }, true)
                         .NotifyA(this, assemblyFileReference, notifications)
                         .Execute();
            }
        }
    }
}
