/*
 * Reports File.CheckIn calls in client code, checked against reads of the File's CheckOutType
 * member. Visit runs a single builder chain per assembly. It calculates paths from CheckIn
 * invocations and filters them by a CheckOutType member reference, with no truncation step, before
 * notifying. The CheckOut rule uses the same filter.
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
    /// CheckId SPC019011 with Error severity. Links is an empty array, so this rule carries no
    /// reference entries.
    /// </summary>
    [RuleMetadata(typeof(CSOMCorrectnessGroup), 
        CheckId = "SPC019011", 
        DisplayName = "Verify that the File is checked out before checking it in.", 
        Description = "When you check in an item in SharePoint, consider verifying that it is checked out using CheckOutType first.", 
        DefaultSeverity = Severity.Error, 
        SharePointVersion = new[] { "14", "15", "16" }, 
        Message = "With '{0}' you might want to verify that the File is checked out first.", 
        Remarks = "", 
        Links = new string[] { })]
    public class CheckFileCheckoutStatusBeforeCheckIn : Rule<AssemblyFile>
    {
        // This is the single entry point. It adds findings to the notifications argument and
        // returns nothing.
        public override void Visit(AssemblyFile assemblyFileReference, NotificationCollection notifications)
        {
            // Assemblies without a Microsoft.SharePoint.Client reference return here with no
            // notifications.
            if (!assemblyFileReference.ReferencesAssembly("Microsoft.SharePoint.Client"))
                return;

            // The graph is read once into a local and passed to the builder.
            var cfg = assemblyFileReference.Cfg;

            // The start pattern is the CheckIn invocation on Microsoft.SharePoint.Client.File. The
            // filter is a member reference, not an invocation, so it matches use of the
            // CheckOutType property by name. This chain skips TruncateAllPathsAtPointA, unlike the
            // Update rules.
            new CfgRuleBuilder<AstNode>(cfg)
                .CalculatePathsA( new CfgInvocationExpression() { DeclaringType = "Microsoft.SharePoint.Client.File", Name = "CheckIn" } )
                .FilterPathA( RuleDirective.None, new CfgMemberReferenceExpression() { DeclaringType = "Microsoft.SharePoint.Client.File", MemberName = "CheckOutType" }, true)
                .NotifyA(this, assemblyFileReference, notifications) 
                .Execute();
        }
    }
}
