/*
 * Reports every call to a fixed set of RegistryKey methods that create, change, delete or
 * re-secure keys and values. Visit looks up each signature in the list among the assembly's call
 * instructions. Every call found becomes one notification naming the signature and the call site.
 * Members absent from the list, such as those that only read, never trigger this rule.
 */
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Model.Extensions;
using OBNOZO.Sdk.Rules;

namespace OBNOZO.Rules.Supportability
{
    [RuleMetadata(typeof(SupportabilityGroup), CheckId = "SPC030208",
        DisplayName = "Do not modify the registry on a SharePoint system",
        Description =
            "Do not modify the registry on a SharePoint system. If this is necessary ensure that no SharePoint keys are modified and that changes are deleted during deinstallation of your code.",
        DefaultSeverity = Severity.Error,
        SharePointVersion = new[] { "12", "14", "15", "16" }, Message = "Do not modify the registry with instruction {0} in {1}",
        Resolution = "Remove the instruction which modifies the registry."
        )]
    public class DoNotModifyRegistry : Rule<AssemblyFile>
    {
        public override void Visit(AssemblyFile target, NotificationCollection notifications)
        {
            // Only assemblies for which AssemblyReferencesSharePointAssembly is true are checked.
            if (!target.AssemblyReferencesSharePointAssembly())
            {
                return;
            }
            // Entries are full signatures in the form return type, declaring
            // type::name(parameters), so each overload must appear verbatim to be matched, as the
            // three CreateSubKey forms show.
            var methods = new[]
                                   {
                                       "Microsoft.Win32.RegistryKey Microsoft.Win32.RegistryKey::CreateSubKey(System.String)",
                                       "Microsoft.Win32.RegistryKey Microsoft.Win32.RegistryKey::CreateSubKey(System.String,Microsoft.Win32.RegistryKeyPermissionCheck)",
                                       "Microsoft.Win32.RegistryKey Microsoft.Win32.RegistryKey::CreateSubKey(System.String,Microsoft.Win32.RegistryKeyPermissionCheck,System.Security.AccessControl.RegistrySecurity)",
                                       "System.Void Microsoft.Win32.RegistryKey::SetValue(System.String,System.Object)",
                                       "System.Void Microsoft.Win32.RegistryKey::SetValue(System.String,System.Object,Microsoft.Win32.RegistryValueKind)",
                                       "System.Void Microsoft.Win32.RegistryKey::DeleteSubKey(System.String)",
                                       "System.Void Microsoft.Win32.RegistryKey::DeleteSubKey(System.String,System.Boolean)",
                                       "System.Void Microsoft.Win32.RegistryKey::DeleteSubKeyTree(System.String)",
                                       "System.Void Microsoft.Win32.RegistryKey::DeleteValue(System.String)",
                                       "System.Void Microsoft.Win32.RegistryKey::DeleteValue(System.String,System.Boolean)",
                                       "System.Void Microsoft.Win32.RegistryKey::SetAccessControl(System.Security.AccessControl.RegistrySecurity)"
                                   };

            // Notifications are grouped by signature in list order, so all CreateSubKey calls come
            // out before any SetValue call, whatever their order in the code.
            foreach (var method in methods)
            {
                foreach (var instruction in target.MethodInvocationInstructions(method))
                {
                    // {0} gets the full signature and {1} the formatted call site.
                    var message = string.Format(this.MessageTemplate(), method, instruction.FormattedForMessage);
                    // Summary and suppression details are taken from the matched instruction
                    // rather than from the assembly as a whole.
                    this.Notify(target, message, instruction.ImproveSummary(target.GetSummary()), notifications, instruction.GetSuppressMessageInfo());
                }
            }
        }
    }
}
