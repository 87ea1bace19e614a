/*
 * Reports, once per assembly, an assembly that references a Microsoft.SharePoint assembly while
 * its main module does not target the CLR 4 runtime. Cecil reports that runtime as
 * TargetRuntime.Net_4_0 for both 4.0 and 4.5 builds. The notification carries the assembly
 * definition's suppression information.
 */
using System;
using System.Linq;
using OBNOZO.Sdk.Rules;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model;
using Mono.Cecil;
using OBNOZO.Sdk.Model.Extensions;

namespace OBNOZO.Rules.SP15Compatibility
{
    [RuleMetadata(typeof(SP15CompatibilityGroup), CheckId="SPC150207",
        DisplayName = "Build assembly for .NET Framework 4.5", 
        Description = "The Assembly should be build for target Framework version 4.5.",
        DefaultSeverity = Severity.Warning, SharePointVersion = new string[] { "12", "14", "15", "16" },
        Message = "Build Assembly {0} for Framework 4.5.",
        Resolution = "Build each Assembly, which references SharePoint API for Framework 4.5.")]
    public class BuildAssemblyForFramework45 : Rule<AssemblyFile>
    {
        public override void Visit(Sdk.Model.AssemblyFile target, NotificationCollection notifications)
        {
            // Without a loaded definition there is no main module, and the runtime test below
            // would dereference null.
            if (target.AssemblyDefinition == null)
            {
                return;
            }

            if (!target.AssemblyReferencesSharePointAssembly())
            {
                return;
            }

            // Both conditions must hold: some referenced assembly name starts with
            // "Microsoft.SharePoint", and the runtime differs from Net_4_0. A module built for the
            // 2.0 runtime is reported, while 4.0 and 4.5 builds pass.
            if (target.ReferencedAssemblies().Enum().Any(assembly => assembly.Name.StartsWith("Microsoft.SharePoint")) && target.AssemblyDefinition.MainModule.Runtime != TargetRuntime.Net_4_0)
            {
                string message = string.Format(this.MessageTemplate(), target.ReadableElementName);
                this.Notify(target, message, target.GetSummary(), notifications, target.AssemblyDefinition.GetSuppressMessageInfo());
            }
        }
    }
}
