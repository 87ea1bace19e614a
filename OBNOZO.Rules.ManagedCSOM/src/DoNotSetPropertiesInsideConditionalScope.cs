/*
 * Declares rule SPC019017 in the CSOM correctness group. The rule covers setting properties inside
 * a ConditionalScope block. Its severity is Warning, while every other rule in this group is
 * Error. The rule derives from Rule<AssemblyFile> like its siblings, so the caller hands it one
 * assembly at a time.
 */
namespace OBNOZO.Rules.ManagedCSOM
{
    using System.Linq;
    using OBNOZO.Sdk.Model;
    using OBNOZO.Sdk.Model.Extensions;
    using OBNOZO.Sdk.Model.Extensions.ControlFlowGraph;
    using OBNOZO.Sdk.Model.Extensions.ControlFlowGraph.CfgNodes;
    using OBNOZO.Sdk.Rules;
    using OBNOZO.Sdk;
    using ICSharpCode.Decompiler.CSharp.Syntax;

    /// <summary>
    /// Message places the {0} value in quotes after the rule text and ends with a period. Links
    /// pairs a title entry with an address entry, as the other rules here do.
    /// </summary>
    [RuleMetadata(typeof(CSOMCorrectnessGroup), 
        CheckId = "SPC019017", 
        DisplayName = "Do not set properties from inside a ConditionalScope block.", 
        Description = "SharePoint Client Side Object Model does not allow setting properties from the inside a ConditionalScope.", 
        DefaultSeverity = Severity.Warning, 
        SharePointVersion = new[] { "14", "15", "16" }, 
        Message = "Do not set properties from inside a ConditionalScope block. '{0}'.", 
        Remarks = "", 
        Links = new[] { 
            "MSDN: How to complete basic operations using SharePoint 2013 client library code", 
            "https://msdn.microsoft.com/en-us/library/office/fp179912.aspx#Best"
        })]
     public class DoNotSetPropertiesInsideConditionalScope : Rule<AssemblyFile>
    {
        // The signature matches the other rules: one assembly and the notification collection that
        // findings are added to.
        public override void Visit(AssemblyFile assemblyFileReference, NotificationCollection notifications)
        {
        }
    }
}
