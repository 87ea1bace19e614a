/*
 * Reports string literals in SharePoint-referencing assemblies that equal a built-in content type
 * ID, and names the SPBuiltInContentTypeId member to use instead. Visit scans every string load in
 * every method and looks the literal up in the BuiltInContentTypes resource text. GetMessage reads
 * that text as lines holding a quoted value, ', ' and the replacement name, and cuts the name from
 * the matching line.
 */
using System.IO;
using System.Linq;
using Mono.Cecil.Cil;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Model.Extensions;
using OBNOZO.Sdk.Rules;
using OBNOZO.Rules;

namespace OBNOZO.Rules.BestPractice
{
    [RuleMetadata(
        typeof(BestPracticesGroup),
        CheckId = "SPC050231",
        DisplayName = "Use SPBuiltInContentTypeId to reference builtin ContentType",
        Description = "Use SPBuiltInContentTypeId to reference builtin ContentType.",
        DefaultSeverity = Severity.Information,
		SharePointVersion = new[] { "12", "14", "15", "16" },
        Message = "Do not reference a SharePoint default ContentType with '{0}'. Use the SPBuiltInContentTypeId {1} instead.",
        Resolution = "Replace strings which contain the ID of a SharePoint default ContentType with the SPBuiltInContentTypeId. \r\n" +
                     "<strong>Bad Practice</strong> \r\n" +
                     "<code>// retrieve Document ContentType by string\r\n" +
                     "SPContentTypeId documentCTypeId = new SPContentTypeId(\"0x0101\"); \r\n" +
                     "SPContentType documentContentType = web.AvailableContentTypes[documentCTypeId]; \r\n" +
                     "</code> \r\n" +
                     "<strong>Good Practice</strong> \r\n" +
                     "<code>// retrieve Document ContentType by SPBuiltInContentTypeId class \r\n"+
                     "SPContentType documentContentType = web.AvailableContentTypes[SPBuiltInContentTypeId.Document]; \r\n" +
                     "</code>",
        Links = new [] { "SPBuiltInContentTypeId class", "http://msdn.microsoft.com/en-us/library/microsoft.sharepoint.spbuiltincontenttypeid.aspx" })]
    public class UseBuiltInContentTypesInsteadOfStrings : Rule<AssemblyFile>
    {
        public override void Visit(AssemblyFile assembly, NotificationCollection notifications)
        {
            if (!assembly.ReferencesAssembly("Microsoft.SharePoint"))
            {
                return;
            }

            foreach (var methodDef in assembly.AllMethodDefinitions())
            {
                foreach(var instruc in methodDef.AllStringInstructions())
                {
                    string str = instruc.Operand as string;
                    // Wrapping the literal in quotes makes the text search match a whole quoted
                    // entry, not a fragment inside a longer ID.
                    string containedvalue = string.Format("\"{0}\"", str);
                    // Literals of five characters or fewer are never reported. A six-character
                    // literal that appears quoted in the resource is reported.
                    if (RuleResources.BuiltInContentTypes.Contains(containedvalue) && str.Length > 5)
                    {
                        // IndexOf points at the opening quote of the first matching entry, which
                        // is where GetMessage starts reading.
                        int index = RuleResources.BuiltInContentTypes.IndexOf(containedvalue);

                        string message = this.GetMessage(index);

                        var m1 = string.Format(this.MessageTemplate(), str, message);
                        this.Notify(assembly, m1, new CodeInstruction(methodDef, instruc).ImproveSummary(assembly.GetSummary()), notifications, methodDef.GetSuppressMessageInfo());
                    }
                }
            }
           
        }

        // Reads the rest of the line starting at index and returns what follows the first ', '.
        // For a line '"X", Document' the result is 'Document'. Without ', ' on the line, IndexOf
        // gives -1 and the result is the line minus its first character.
        private string GetMessage(int index)
        {

            var line = new StringReader(RuleResources.BuiltInContentTypes.Substring(index)).ReadLine();
            return line.Substring(line.IndexOf(", ") + 2);
        }
    }
}
