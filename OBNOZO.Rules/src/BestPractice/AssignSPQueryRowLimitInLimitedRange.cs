/*
 * Reports SPQuery objects in a SharePoint-referencing assembly whose RowLimit is set to a value
 * outside 1 to a configurable maximum. Visit first reads the maximum from the rule configuration.
 * It then asks the shared InternalDisposeCheck helper for SPQuery RowLimit setter calls and
 * recovers the value each one assigns. It raises one notification per call whose value is out of
 * range or could not be determined.
 */
using System;
using Mono.Cecil;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Model.Extensions;
using OBNOZO.Sdk.Rules;
using OBNOZO.Rules.MemoryDisposal;

namespace OBNOZO.Rules.BestPractice
{
    [RuleMetadata(
        typeof(BestPracticesGroup),
        CheckId = "SPC050250",
        DisplayName = "Assign RowLimit for SPQuery in limited range",
        Description = "Assign RowLimit for SPQuery within the limited range (default 1 to 2000).",
        DefaultSeverity = Severity.Warning,
        SharePointVersion = new[] { "12", "14", "15", "16" },
        Message = "Assign RowLimit for SPQuery in {0} in range 1 to '{2}' (current value: '{1}').",
        Resolution = "The RowLimit property is used together with the ListItemCollectionPosition property to define paging in a query. See sample below: \r\n" +
                     "<code>using (SPWeb oWebsiteRoot = SPContext.Current.Site.RootWeb) \r\n" +
                     "{ \r\n" +
                     "   SPList oList = oWebsiteRoot.Lists[\"Announcements\"]; \r\n" +
                     "   SPQuery oQuery = new SPQuery(); \r\n" +
                     "<b>   oQuery.RowLimit = 2000; \r\n" +
                     "</b>   oQuery.Query = \"<OrderBy Override=\\\"TRUE\\\"><FieldRef Name=\\\"FileLeafRef\\\" /></OrderBy>\"; \r\n" +
                     "   ... \r\n" +
                     "}</code>",
        ConfigValues = new[]
        		{
        		@"MaxAllowedSPQueryRowLimit", @"Integer with maximum allowed RowLimit for SPQuery. Default: 2000"
        		},
        Links = new[] { "Handling Large Folders and Lists", "http://msdn.microsoft.com/en-us/library/ee557257.aspx" })]
    public class AssignSPQueryRowLimitInLimitedRange : Rule<AssemblyFile>
    {
    	// Key looked up in the rule's Configuration; it must match the name listed in ConfigValues
    	// of the metadata.
    	private const string configkey = "MaxAllowedSPQueryRowLimit";
        public override void Visit(AssemblyFile target, NotificationCollection notifications)
        {
            if (!target.AssemblyReferencesSharePointAssembly())
            {
                return;
            }
            
            // Default maximum, used when the key is absent or its value is empty. A configured
            // value such as '500' replaces it, so a RowLimit of 1000 is then reported.
            int maxAllowedRowsLimit = 2000;
            
            // read configvalue
            if (Configuration.ContainsKey(configkey) && !string.IsNullOrEmpty(Configuration[configkey])) {
            	// A non-numeric value aborts the whole rule with an exception instead of falling
            	// back to the default.
            	if (!int.TryParse(Configuration[configkey], out maxAllowedRowsLimit)) {
            		throw new Exception(string.Format("Could not parse provided config value with key '{0}' to Integer (config value: '{1}')", configkey, Configuration[configkey]));
            	}
        	}      

            // Arguments name the SPQuery type, its constructor and the RowLimit setter. Each
            // returned entry carries the instruction whose assigned value is inspected below, plus
            // the method text used in the message.
            var methodCallers = InternalDisposeCheck.GetObjectsWhichHaveUnexpectedMethodsCalls(0, target, "Microsoft.SharePoint.SPQuery", ".ctor", "set_RowLimit", false);

            foreach (var methodCaller in methodCallers)
            {
                string note = "";
                string rowLimitAssigned = "";

                // Null means the helper could not recover the assigned value. Such calls are still
                // reported, with current value 'unknown' and an explanatory note in front of the
                // message.
                object valueObj = InternalDisposeCheck.GetAssignedValueForInstruction(methodCaller.Instruction);
                if (valueObj == null)
                {
                    note = "NOTE: The analysis was not able to detect the assigned value to RowLimit. ";
                    rowLimitAssigned = "unknown";
                }
                else
                {
                    try
                    {
                        // Unboxing succeeds only for a boxed int; any other type lands in the
                        // catch, which adds the note but leaves the current value text empty. With
                        // the default maximum, 2000 and 1 are skipped, while 0, negatives and 2001
                        // are reported.
                        int rowLimitValue = (int)valueObj;
                        rowLimitAssigned = rowLimitValue.ToString();
                        if (rowLimitValue <= maxAllowedRowsLimit && rowLimitValue >= 1)
                            continue;
                    }
                    catch
                    {
                        note = "NOTE: The analysis was not able to detect the assigned value to RowLimit. ";
                    }
                }


                // Placeholders: {0} is the calling method, {1} the assigned value text and {2} the
                // maximum in force.
                var message = string.Format(this.MessageTemplate(), methodCaller.FormattedForMessage, rowLimitAssigned, maxAllowedRowsLimit.ToString());

                // Create summary with all information of instruction; update description of summary to CodeInstruction method ! 
                ElementSummary summary = methodCaller.ImproveSummary(target.GetSummary());

                this.Notify(target, note + message, summary, notifications, methodCaller.GetSuppressMessageInfo());
            }
        }
    }
}
