/*
 * Reports SPQuery objects that are created without a RowLimit assignment, in assemblies that
 * reference SharePoint. The shared InternalDisposeCheck helper returns the SPQuery creations it
 * finds without a set_RowLimit call. Visit drops queries built from an SPView and marks queries
 * the method returns as probably handled by the caller. It then raises one notification per
 * remaining query, pointing at the creation's source line.
 */
using Mono.Cecil;
using Mono.Cecil.Cil;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Model.Extensions;
using OBNOZO.Sdk.Rules;
using OBNOZO.Rules.MemoryDisposal;

namespace OBNOZO.Rules.BestPractice
{
    [RuleMetadata(
        typeof(BestPracticesGroup),
		CheckId = "SPC050233",
		DisplayName="Define RowLimit for SPQuery",
        Description = "Define RowLimit for SPQuery to limit the number of items returned in the query.",
        DefaultSeverity = Severity.Warning,
		SharePointVersion = new[] { "12", "14", "15", "16" },
        Message = "Define RowLimit for SPQuery in {0}.",
        Resolution = "The RowLimit property is used together with the ListItemCollectionPosition property to define paging in a query. See sample below: \r\n" +
                     "<code>SPWeb web = SPControl.GetContextWeb(Context) \r\n" +
                     "SPList oList = web.Lists[\"Announcements\"]; \r\n" +
                     "SPQuery oQuery = new SPQuery(); \r\n" +
                     "<b>oQuery.RowLimit = 10; \r\n" +
                     "</b>oQuery.Query = \"<OrderBy Override=\\\"TRUE\\\"><FieldRef Name=\\\"FileLeafRef\\\" /></OrderBy>\"; \r\n" +
                     "</code>",
        Links = new[] {"Handling Large Folders and Lists", "http://msdn.microsoft.com/en-us/library/ee557257.aspx"})]
    public class UseRowLimitInQueries : Rule<AssemblyFile>
    {
        public override void Visit(AssemblyFile target, NotificationCollection notifications)
        {
            // Without a SharePoint reference no SPQuery can occur, so the scan is skipped.
            if (!target.AssemblyReferencesSharePointAssembly())
            {
                return;
            }
            
            // Arguments name the type, the creating method .ctor and the setter whose call is
            // expected. The result holds one entry per object found without that call.
            var objectsWhichDoNotHaveExpectedMethodsCalls = InternalDisposeCheck.GetObjectsWhichDoNotHaveExpectedMethodsCalls(0, target, "Microsoft.SharePoint.SPQuery", ".ctor", "set_RowLimit");
            // The operand of the recorded instruction is the constructor reference. A first
            // parameter of type SPView means the query was created as new SPQuery(view), which the
            // rule leaves alone. The parameterless constructor always goes on to reporting.
            foreach (var objectWhichDoNotHaveExpectedMethodsCalls in objectsWhichDoNotHaveExpectedMethodsCalls)
            {
                // exclude checking for usages of SPQuery together with SPView
                if (objectWhichDoNotHaveExpectedMethodsCalls.Instruction.Operand is MethodReference && 
                	(objectWhichDoNotHaveExpectedMethodsCalls.Instruction.Operand as MethodReference).Parameters != null &&
                	(objectWhichDoNotHaveExpectedMethodsCalls.Instruction.Operand as MethodReference).Parameters.Count > 0 && 
                	(objectWhichDoNotHaveExpectedMethodsCalls.Instruction.Operand as MethodReference).Parameters[0].ParameterType.ToString() == "Microsoft.SharePoint.SPView")
                {
                    continue;
                }
                
                // The message is built first so the return-value note can be prefixed to it.
                var message = string.Format(this.MessageTemplate(), objectWhichDoNotHaveExpectedMethodsCalls.FormattedForMessage);
				
                // if object is returned in method to calling method then not the method must be analyzed for usages of SPQuery without RowLimit
                if (InternalDisposeCheck.InstructionIsReturnValue(objectWhichDoNotHaveExpectedMethodsCalls))
                 {
                 	// The note only changes the text; such queries are still reported.
                 	message = "NOTE: This SPQuery is returned by the method and can likely be ignored as long as RowLimit is set in the caller. " + message; 
                 }

                 // Create summary with all information of instruction; update description of summary to CodeInstruction method ! 
                 ElementSummary summary = objectWhichDoNotHaveExpectedMethodsCalls.ImproveSummary(target.GetSummary());
                 
                 // Sometimes GetSourceCode fails because source code is less synchronized to analyzed assembly
                 // The method sets Line to -1 in this case; in this case the method should be tried once again to get line of code
                 if (summary.SourceCodeLineNumber <= 0) {
                 	summary = objectWhichDoNotHaveExpectedMethodsCalls.ImproveSummary(target.GetSummary());
                 }
                 
                 // Suppression is looked up on the SPQuery creation itself, not on the whole
                 // assembly.
                 this.Notify(target, message, summary, notifications, objectWhichDoNotHaveExpectedMethodsCalls.GetSuppressMessageInfo());
            }
        }
    }
}
