/*
 * Warns when a Field object, or one of several derived field types, is changed on a path that
 * lacks a Field.Update() call. After the assembly-reference check, Visit loops over a fixed list
 * of type names. For each type it runs two chains over the same control flow graph: one starting
 * from assignments to a member of that type, and one starting from that type's setter invocations.
 * Every chain filters against Update declared on Microsoft.SharePoint.Client.Field and reports
 * into the shared notifications collection. The filter always names the base Field type because
 * the derived types inherit Update from it.
 */
using ICSharpCode.Decompiler.CSharp.Syntax;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Rules;
using OBNOZO.Sdk.Model.Extensions.ControlFlowGraph;
using OBNOZO.Sdk.Model.Extensions.ControlFlowGraph.CfgNodes;
using OBNOZO.Sdk.Model.Extensions;

namespace OBNOZO.Rules.ManagedCSOM
{
    /// <summary>
    /// Severity is Suggestion for versions 14 to 16. The {0} in Message takes the matched
    /// expression.
    /// </summary>
    [RuleMetadata(typeof(CSOMCorrectnessGroup),
        CheckId = "SPC019009",
        DisplayName = "You must call both Field.Update() to save any changes to the Field object.",
        Description = "When modifying a Field object you need to call Field.Update() in order to persist the changes to the object.",
        DefaultSeverity = Severity.Suggestion,
        SharePointVersion = new[] { "14", "15", "16" },
        Message = "With '{0}' you may want to verify that you also call Field.Update() to persist changes to the object.",
        Remarks = "",
        Links = new[] { "MSDN: How to complete basic operations using SharePoint 2013 client library code",
            "https://msdn.microsoft.com/en-us/library/office/fp179912.aspx"
        }
    )]
    public class UpdateAfterModifyingFieldObject : Rule<AssemblyFile>
    {
        // Returns without any analysis when Microsoft.SharePoint.Client is not referenced, so the
        // type list is never built.
        public override void Visit(AssemblyFile assemblyFileReference, NotificationCollection notifications)
        {
            // Only analyze source code that references "Microsoft.SharePoint.Client":
            if (!assemblyFileReference.ReferencesAssembly("Microsoft.SharePoint.Client")) return;

            // partial list of CSOM classes that are derived from Microsoft.SharePoint.Client.Field
            var types = new[]
            {
                "Microsoft.SharePoint.Client.Field", "Microsoft.SharePoint.Client.FieldCalculated",
                "Microsoft.SharePoint.Client.FieldComputed", "Microsoft.SharePoint.Client.FieldDateTime",
                "Microsoft.SharePoint.Client.FieldGeolocation", "Microsoft.SharePoint.Client.FieldGuid",
                "Microsoft.SharePoint.Client.FieldLookup", "Microsoft.SharePoint.Client.FieldMultiChoice",
                "Microsoft.SharePoint.Client.FieldMultiLineText", "Microsoft.SharePoint.Client.FieldNumber",
                "Microsoft.SharePoint.Client.FieldText", "Microsoft.SharePoint.Client.FieldUrl"
            };

            // Twelve type names give twenty-four chains, each over the whole Cfg. For example,
            // textField.MaxLength = 255, with textField a FieldText, starts a path in the
            // FieldText pass. Only the type in DeclaringType changes between iterations. The
            // filter type and the false flag stay the same for every chain.
            foreach (var type in types)
            {
                // Instantiate Rule Builder
                new OBNOZO.Sdk.Model.Extensions.ControlFlowGraph.CfgRuleBuilder<AstNode>(assemblyFileReference.Cfg)
                        // 1) Point-Calculation: Find all paths of the start points
                        .CalculatePathsA(new CfgAssignmentExpression()
                        {
                            Left = new CfgMemberReferenceExpression()
                            {
                                DeclaringType = type
                            }
                        })

                        // 2) Path Filtering. Beside the Point-Calculation the path should...
                        // ...not contain a call of Field.Update()
                        .FilterPathA(RuleDirective.INCLUDE, new CfgInvocationExpression()
                        {
                            DeclaringType = "Microsoft.SharePoint.Client.Field",
                            Name = "Update"
                        }, false)

                        // 3) Notify on all remaining points
                        .NotifyA(this, assemblyFileReference, notifications)

                        // 4) Start Execution (.Execute())
                        .Execute();

                // Find all paths of all manipulating subsequent points
                new OBNOZO.Sdk.Model.Extensions.ControlFlowGraph.CfgRuleBuilder<AstNode>(assemblyFileReference.Cfg)
                        // 1) Point-Calculation: Find all paths of the start points
                        .CalculatePathsA(new CfgInvocationExpression()
                        {
                            DeclaringType = type,
                            IsSetter = true
                        })

                        // 2) Path Filtering. Beside the Point-Calculation the path should...
                        // ...not contain a call of Field.Update() at some later point
                        .FilterPathA(RuleDirective.INCLUDE, new CfgInvocationExpression()
                        {
                            DeclaringType = "Microsoft.SharePoint.Client.Field",
                            Name = "Update"
                        }, false)

                        // 3) Notify on all remaining points
                        .NotifyA(this, assemblyFileReference, notifications)

                        // 4) Start Execution (.Execute())
                        .Execute();
            }
        }
    }
}
