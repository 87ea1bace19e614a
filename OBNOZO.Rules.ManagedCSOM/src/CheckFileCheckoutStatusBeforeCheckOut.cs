/*
 * Reports File.CheckOut calls in client code, checked against reads of the File's CheckOutType
 * member. Visit builds one chain per assembly. It matches CheckOut invocations on File and filters
 * their paths by a CheckOutType member reference, then notifies. Apart from the start method name
 * and the metadata, the chain is the same as in the CheckIn rule.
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
    /// CheckId SPC019005 with Error severity and no Links entries.
    /// </summary>
    [RuleMetadata(typeof(CSOMCorrectnessGroup), 
        CheckId = "SPC019005", 
        DisplayName = "Verify the CheckOutType before checking out an item", 
        Description = "When you check out an item in SharePoint, make sure that it is not already checked out.", 
        DefaultSeverity = Severity.Error, 
        SharePointVersion = new[] { "14", "15", "16" }, 
        Message = "With '{0}' you might want to verify that the item isn't checked out already.",
        Remarks = "", 
        Links = new string[] { })]
    public class CheckFileCheckoutStatusBeforeCheckOut : Rule<AssemblyFile>
    {
        // Runs once per assembly and adds any findings to the shared notification collection.
        public override void Visit(AssemblyFile assemblyFileReference, NotificationCollection notifications)
        {
            // Without the client library reference the method returns before any path calculation.
            if (!assemblyFileReference.ReferencesAssembly("Microsoft.SharePoint.Client"))
                return;

            // The control-flow graph is taken from the assembly once and used for the whole chain.
            var cfg = assemblyFileReference.Cfg;

            // Paths start at File.CheckOut and are filtered by a reference to File.CheckOutType
            // with the flag true. The filter is the same as in the CheckIn rule, so change both
            // together.
            new CfgRuleBuilder<AstNode>(cfg)
                .CalculatePathsA( new CfgInvocationExpression() { DeclaringType = "Microsoft.SharePoint.Client.File", Name = "CheckOut" } )
                .FilterPathA( RuleDirective.None, new CfgMemberReferenceExpression() { DeclaringType = "Microsoft.SharePoint.Client.File", MemberName = "CheckOutType" }, true)
                .NotifyA(this, assemblyFileReference, notifications) 
                .Execute();
        }
    }
}
