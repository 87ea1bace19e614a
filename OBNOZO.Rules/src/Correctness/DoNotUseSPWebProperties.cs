/*
 * Flags every call to the getter of SPWeb.Properties in an assembly, adding one warning for each
 * call site found. The warning text includes the calling location, and the summary is refined with
 * details from that instruction.
 */
using OBNOZO.Sdk.Rules;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Model.Extensions;
using System.Linq;

namespace OBNOZO.Rules.Correctness
{
    [RuleMetadata(typeof(CorrectnessGroup),
      CheckId = "SPC010214",
      DisplayName = "Do not use SPWeb.Properties property",
      Description = "SPWeb.Properties is a StringDictionary and doesn't support casing for keys/values (everything gets converted to lowercase). " +
                    "Instead use SPWeb.AllProperties. SPWeb.AllProperties is a Hashtable and supports additional types of data.",
      DefaultSeverity = Severity.Warning,
      SharePointVersion = new string[] { "12", "14", "15", "16" },
      Message = "Do not use SPWeb.Properties in {0}. Use the SPWeb.AllProperties property instead.",
      Resolution = "Use SPWeb.AllProperties instead of SPWeb.Properties. \r\n" +
                    "<strong>Bad Practice</strong> \r\n" +
                    "<code>void SetProperty(SPWeb web, string key, string value) \r\n" +
                    "{ \r\n" +
                    "<b>  web.Properties[key] = value; \r\n</b>" +
                    "} \r\n" +
                    "</code> \r\n" +
                    "<strong>Good Practice </strong> \r\n" +
                    "<code>void SetProperty(SPWeb web, string key, string value) \r\n" +
                    "{ \r\n" +
                    "<b>  web.AllProperties[key] = value; \r\n</b>" +
                    "} \r\n" +
                    "</code>",
      Links = new string[] { "SPWeb.AddProperty method",
                             "https://msdn.microsoft.com/en-us/library/microsoft.sharepoint.spweb.addproperty.aspx" })]
    public class DoNotUseSPWebProperties : Rule<AssemblyFile>
    {
        public override void Visit(AssemblyFile assembly, NotificationCollection notifications)
        {
            // The getter name "get_Properties" covers both reads and writes through the indexer,
            // because a write such as web.Properties[key] = value still has to fetch the
            // dictionary first. ToList collects every match before any notification is added.
            foreach (var instruction in assembly.MethodInvocationInstructions("Microsoft.SharePoint.SPWeb", "get_Properties").ToList())
            {
                var message = string.Format(this.MessageTemplate(), instruction.FormattedForMessage);
                // Each call site gets its own notification and suppression info, so one site can
                // be suppressed without hiding the others.
                this.Notify(assembly, message, instruction.ImproveSummary(assembly.GetSummary(true)), notifications, instruction.GetSuppressMessageInfo());
            }
        }
    }
}
