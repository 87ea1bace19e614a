/*
 * Reports string literals in SharePoint-referencing assemblies that equal the name of a built-in
 * field, and names the SPBuiltInFieldId member to use instead. It works like the content type
 * rule: every string load of every method is wrapped in quotes and searched in the BuiltInFields
 * resource text. GetMessage then takes the replacement from the matching line.
 */
using System.IO;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Model.Extensions;
using OBNOZO.Sdk.Rules;
using OBNOZO.Rules;

namespace OBNOZO.Rules.BestPractice
{
    // SPBuiltInFieldId

    [RuleMetadata(
        typeof(BestPracticesGroup),
        CheckId = "SPC050232",
        DisplayName="Use SPBuiltInFieldId to reference builtin Field",
        Description = "Use SPBuiltInFieldId to reference builtin Field.",
        DefaultSeverity = Severity.Information,
		SharePointVersion = new[] { "12", "14", "15", "16" },
        Message = "Do not use string '{0}' to reference a builtin Field. Use SPBuiltInFieldId '{1}' instead.",
        Resolution = "Do not reference SharePoint default Field in a string. Use SPBuiltInFieldId instead. \r\n" +
                     "<strong>Bad Practice</strong> \r\n" +
                     "<code>... \r\n" +
                     "// Update the title of an item \r\n" +
                     "SPListItem item = list.Items[0]; \r\n" + 
                     "item[<b>\"Title\"</b>] = \"New Title\"; \r\n" + 
                     "item.Update(); \r\n" +
                     "</code>" + 
                     "<strong>Good Practice</strong> \r\n" +
                     "<code>... \r\n" +
                     "// Better update the title of an item \r\n" +
                     "SPListItem item = list.Items[0]; \r\n" + 
                     "item[<b>SPBuiltInFieldId.Title</b>] = \"New Title\"; \r\n" + 
                     "item.Update(); \r\n" +
                     "</code>",
        Links = new [] { "SPBuiltInFieldId Class", "http://msdn.microsoft.com/en-us/library/microsoft.sharepoint.spbuiltinfieldid.aspx" })]
    public class UseBuiltInFieldsInsteadOfStrings : Rule<AssemblyFile>
    {
        public override void Visit(AssemblyFile assembly, NotificationCollection notifications)
        {
            if (!assembly.AssemblyReferencesSharePointAssembly())
            {
                return;
            }

            foreach (var methodDef in assembly.AllMethodDefinitions())
            {
                foreach(var instruc in methodDef.AllStringInstructions())
                {
                    string str = instruc.Operand as string;
                    // The added quotes mean a literal matches only a complete quoted entry, so
                    // 'Title' cannot match inside a longer quoted name such as one starting with
                    // Title.
                    string containedvalue = string.Format("\"{0}\"", str);
                    // Unlike the content type rule there is no length filter. Any literal listed
                    // in the resource is reported, however short, once per occurrence.
                    if (RuleResources.BuiltInFields.Contains(containedvalue))
                    {
                        int index = RuleResources.BuiltInFields.IndexOf(containedvalue);
                        string message = this.GetMessage(index);

                        var m1 = string.Format(this.MessageTemplate(), str, message);
                        // The summary is narrowed to the method and string instruction;
                        // suppression is read from the containing method.
                        this.Notify(assembly, m1, new CodeInstruction(methodDef, instruc).ImproveSummary(assembly.GetSummary()), notifications, methodDef.GetSuppressMessageInfo());
                    }
                }
            }
        }

        // Returns the text after the first ', ' on the resource line starting at index, which is
        // the SPBuiltInFieldId member named for that entry.
        private string GetMessage(int index)
        {
            var line = new StringReader(RuleResources.BuiltInFields.Substring(index)).ReadLine();
            return line.Substring(line.IndexOf(", ") + 2);
        }
    }
}
