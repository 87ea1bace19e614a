/*
 * Reports every read or write of AppSettings through ConfigurationSettings or
 * WebConfigurationManager in assemblies that reference SharePoint. Visit runs CheckBoxType once
 * per pair of type and property accessor. CheckBoxType raises one notification for each call site
 * found, with no further filtering, so a method that reads AppSettings three times yields three
 * notifications.
 */
using System.Linq;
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
        CheckId = "SPC050234",
        DisplayName = "Avoid using AppSettings to store configuration values",
        Description = "Avoid storing or reading configuration values in web.config via AppSettings.",
        DefaultSeverity = Severity.Warning,
        SharePointVersion = new[] { "12", "14", "15", "16" },
        Message = "Avoid using AppSettings in {0}. Consider using property bags or SharePoint lists, or hierarchical object storage to store configuration values.",
        Resolution = "Remove usage of System.Configuration.ConfigurationSettings.AppSettings. Use property bags or SharePoint lists, or hierarchical object storage instead.",
        Links = new[] { "Managing Application Configuration", "http://msdn.microsoft.com/en-us/library/ff649798.aspx" })]
    public class AvoidUsingAppSettingsForConfiguration : Rule<AssemblyFile>
    {
        public override void Visit(AssemblyFile assembly, NotificationCollection notifications)
        {
            // Assemblies without a SharePoint reference are skipped entirely.
            if (!assembly.AssemblyReferencesSharePointAssembly())
            {
                return;
            }
            
            // Property access appears in compiled code as calls to get_ and set_ accessor methods,
            // so these four pairs cover reads and writes on both types.
            CheckBoxType(assembly, notifications, "System.Configuration.ConfigurationSettings", "get_AppSettings");
            CheckBoxType(assembly, notifications, "System.Configuration.ConfigurationSettings", "set_AppSettings");
            CheckBoxType(assembly, notifications, "System.Web.Configuration.WebConfigurationManager", "get_AppSettings");
            CheckBoxType(assembly, notifications, "System.Web.Configuration.WebConfigurationManager", "set_AppSettings");
        }
        
        
        private void CheckBoxType(AssemblyFile assembly, NotificationCollection notifications, string typefullname, string method)
        {
            // The notification is attached to the assembly, but its summary is narrowed to the
            // calling method and instruction, and suppression is looked up on that call site.
            foreach (var methodDef in assembly.MethodInvocationInstructions(typefullname, method).ToList())
            {
                var message = string.Format(this.MessageTemplate(), methodDef.FormattedForMessage);

                // Create summary with all information of instruction; update description of summary to CodeInstruction method ! 
                ElementSummary summary = methodDef.ImproveSummary(assembly.GetSummary());

                this.Notify(assembly, message, summary, notifications, methodDef.GetSuppressMessageInfo());
            }
        }

    }
}
