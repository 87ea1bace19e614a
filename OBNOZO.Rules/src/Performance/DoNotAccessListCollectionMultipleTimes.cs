/*
 * Finds repeated lookups of SPWeb.Lists by a literal name within a single method. For every method
 * it pairs each Lists getter call with the string loaded right after it, counts how often each
 * name occurs, and keeps the first call for each name. Names seen more than once are reported
 * once, at that first call, with the name filling the {1} slot of the message.
 */
using System.Collections.Generic;
using System.Linq;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Rules;
using OBNOZO.Sdk.Model.Extensions;
using Mono.Cecil;
using Mono.Cecil.Cil;

namespace OBNOZO.Rules.Performance
{
    [RuleMetadata(typeof(BestPracticesGroup),
        CheckId = "SPC050229",
        DisplayName = "Do not access SPListCollection by indexer multiple times",
        Description = "Do not access SPListCollection by indexer multiple times. Instantiates the list object only once and assigns it to a variable in order to set properties and call methods.",
        DefaultSeverity = Severity.Warning,
        SharePointVersion = new string[] { "12", "14", "15", "16" },
        Message = "Do not call SPListCollection['{1}'] multiple times in {0}. Instantiate the list object only once and assigns it to a variable in order to set properties and call methods." +
                  " Note: only the first appearance of the call is shown as a violation.",
        Resolution = "Instantiate the list object once and assigns it to a variable in order to set properties and call methods. \r\n<strong>Bad Practice</strong> \r\n" +
                     "<code>SPWeb myWeb = SPContext.Current.Web; \r\nmyWeb.Lists[\"Tasks\"].Title = \"List_Title\"; \r\nmyWeb.Lists[\"Tasks\"].Description = \"List_Description\"; \r\nmyWeb.Lists[\"Tasks\"].Update(); \r\n</code>" +
                     "<strong>Good Practice</strong> \r\n<code>SPWeb myWeb = SPContext.Current.Web; \r\nSPList myList = myWeb.Lists[\"Tasks\"]; \r\nmyList.Title=\"List_Title\"; \r\nmyList.Description=\"List_Description\"; \r\nmyList.Update(); \r\n</code>",
        Remarks = "The rule may lead to false positive results if different lists with the same name are requested in the same method. For instance the statements 'this.Web.Lists[\"ReusableContent\"]' and 'this.Web.Site.RootWeb.Lists[\"ReusableContent\"]' in the same method will be detected as a violation of this rule which is in this case a false positive.",
        Links = new string[] { "Optimizing Code Performance", "http://msdn.microsoft.com/en-us/library/ms413145" })]
    public class DoNotAccessListCollectionMultipleTimes : Rule<AssemblyFile>
    {
        public override void Visit(AssemblyFile assembly, NotificationCollection notifications)
        {
            // Assemblies without a SharePoint reference are skipped before any method is walked.
            if (!assembly.AssemblyReferencesSharePointAssembly())
            {
                return;
            }

            // Counting is per method because both dictionaries are rebuilt for each method. A name
            // used once in each of two methods is therefore never reported.
            foreach (MethodDefinition methodDefinition in assembly.AllMethodDefinitions())
            {
                // Maps a name to the number of Lists getter calls followed by it. The default
                // comparer is ordinal and case-sensitive, so "Tasks" and "tasks" are counted
                // separately.
                Dictionary<string, int> listItemCount = new Dictionary<string, int>();
                // Maps a name to the first call seen for it. It is written only when the name is
                // first counted, so it always holds the earliest occurrence.
                Dictionary<string, CodeInstruction> listInstructions = new Dictionary<string, CodeInstruction>();
                foreach (var codeInstrution in methodDefinition.InstructionsThatInvokeMethodOnType("Microsoft.SharePoint.SPWeb", "get_Lists"))
                {
                    string listIndex = null;
                    // The name comes from the next instruction's operand, as in
                    // web.Lists["Tasks"], where a string load follows the getter. A name held in a
                    // variable gives a non-string operand and is not counted. Any string load
                    // right after the getter counts, whatever call then uses it.
                    if (codeInstrution.Instruction.Next != null)
                    {
                        if (codeInstrution.Instruction.Next.Operand is string)
                        {
                            listIndex = codeInstrution.Instruction.Next.Operand as string;
                        }
                    }
                    // Null or empty names are ignored and never reach either dictionary.
                    if (!string.IsNullOrEmpty(listIndex))
                    {
                        if (listItemCount.ContainsKey(listIndex))
                        {
                            listItemCount[listIndex]++;
                        }
                        else
                        {
                            // Both dictionaries get the key together here, which keeps their key
                            // sets equal, so the lookup below always finds the key.
                            listItemCount.Add(listIndex, 1);
                            listInstructions.Add(listIndex, codeInstrution);
                        }
                    }
                }

                // Example: Lists["Tasks"] three times and Lists["Docs"] once give counts Tasks=3
                // and Docs=1. Only Tasks passes Value > 1, so it yields one notification.
                foreach(string suspiciousAccess in listItemCount.Where(entry => entry.Value > 1).Select(entry => entry.Key))
                {
                    CodeInstruction firstListAccess = listInstructions[suspiciousAccess];
                    if (firstListAccess != null)
                    {
                        // Two arguments are passed: {0} gets the first call's location and {1}
                        // gets the list name.
                        var message = string.Format(this.MessageTemplate(), firstListAccess.FormattedForMessage, suspiciousAccess);
                        Notify(assembly, message, firstListAccess.ImproveSummary(assembly.GetSummary(true)), notifications, firstListAccess.GetSuppressMessageInfo());
                    }
                }
            }
        }
    }
}
