/*
 * Reports an error where ContentTypeCreationInformation has both its Id and ParentContentType set,
 * a combination the server rejects with a ServerException. Visit returns early unless the
 * SharePoint client assembly is referenced. It then starts paths at each set_Id call, which is the
 * setter invocation behind assigning the Id property. The paths are filtered with the EXCLUDE
 * directive against a set_ParentContentType call, and the remaining start points are reported.
 * Unlike the Update rules, this rule pairs two setter calls and does not look for a later
 * persisting call.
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
    /// Severity is Error, not Suggestion. The rule applies only to SharePoint versions 15 and 16,
    /// and its Message has no {0} placeholder.
    /// </summary>
    [RuleMetadata(typeof(CSOMCorrectnessGroup),
        CheckId = "SPC019012",
        DisplayName = "You cannot specify both the Id property and the ParentContentType property when creating a Content Type.",
        Description = "Don't specify both the Id property and the ParentContentType property when creating a Content Type. This will result in an Microsoft.SharePoint.Client.ServerException. Either specify only the Id property or the ParentContentType property.",
        DefaultSeverity = Severity.Error,
        SharePointVersion = new[] { "15", "16" },
        Message = "You cannot specify both the Id property and the ParentContentType property when creating a Content Type.",
        Remarks = "",
        Links = new[] { "MSDN BLOGS: FTC to CAM – Create Content Types with specific IDs using CSOM",
        "http://blogs.msdn.com/b/exampleuser/archive/2014/02/28/ftc-to-cam-create-content-types-with-specific-ids-using-csom.aspx"
        }
    )]
    public class ParentContentTypeAndIdCannotBeUsedTogether : Rule<AssemblyFile>
    {
        // For info.Id = id; info.ParentContentType = parent; the start point is the set_Id call
        // and the pattern for the second step is the set_ParentContentType call. Both patterns
        // name only set_ methods on ContentTypeCreationInformation.
        public override void Visit(AssemblyFile assemblyFileReference, NotificationCollection notifications)
        {
            // Only analyze source code that references "Microsoft.SharePoint.Client":
            if (!assemblyFileReference.ReferencesAssembly("Microsoft.SharePoint.Client")) return;

            // Instantiate Rule Builder
            new OBNOZO.Sdk.Model.Extensions.ControlFlowGraph.CfgRuleBuilder<AstNode>(assemblyFileReference.Cfg)
                    // 1) Point-Calculation: Find all paths of the start points
                    .CalculatePathsA(new CfgInvocationExpression()
                    {
                        DeclaringType = "Microsoft.SharePoint.Client.ContentTypeCreationInformation",
                        Name = "set_Id"
                    })

                    // 2) Path Filtering. Beside the Point-Calculation the path should...
                    //    ...also contain a call of set_ParentContentType
                    .FilterPathA(RuleDirective.EXCLUDE, new CfgInvocationExpression()
                    {
                        DeclaringType = "Microsoft.SharePoint.Client.ContentTypeCreationInformation",
                        Name = "set_ParentContentType"
                    }, false)

                    // 3) Notify on all remaining points
                    .NotifyA(this, assemblyFileReference, notifications)

                    // 4) Start Execution (.Execute())
                    .Execute();
        }
    }  
}
