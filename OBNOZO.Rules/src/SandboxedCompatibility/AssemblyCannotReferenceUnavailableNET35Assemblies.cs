/*
 * Reports each assembly that the analyzed assembly references by a name on a fixed list. Visit
 * runs once per AssemblyFile, walks its references, tests each name against the list and emits one
 * notification per matching reference. List entries that end in ".*" act as name prefixes, and all
 * other entries must equal the reference name exactly.
 */
namespace OBNOZO.Rules.SandboxedCompatibility
{
    using System.Linq;

    using OBNOZO.Sdk;
    using OBNOZO.Sdk.Model;
    using OBNOZO.Sdk.Model.Extensions;
    using OBNOZO.Sdk.Rules;

    /// <summary>
    /// Do not reference unavailable NET 3.5 Assemblies
    /// </summary>
    [RuleMetadata(
        typeof(SandboxedCompatibilityGroup),
        CheckId = "SPC100202",
        DisplayName = "Do not reference unavailable NET 3.5 assemblies",
        Description =
            "Code in the sandbox runs as a partially trusted caller. This means that such code can access only those .NET Framework 3.5 assemblies that have the AllowPartiallyTrustedCallersAttribute attribute.",
        DefaultSeverity = Severity.Warning,
        SharePointVersion = new[] { "12", "14", "15", "16" },
        Message =
            "Assembly '{0}' cannot reference .NET3.5 assembly '{1}'. The referenced assembly does not have the AllowPartiallyTrustedCallers attribute which is required.",
        Resolution = "Remove references to assemblies which do not have the AllowPartiallyTrustedCallers attribute.",
        Links = new[]
                    {
                         "Available and Unavailable .NET Assemblies from Sandboxed Solutions in SharePoint 2010",
                         "http://msdn.microsoft.com/en-us/library/gg615451.aspx"
                    })]
    public class AssemblyCannotReferenceUnavailableNET35Assemblies : Rule<AssemblyFile>
    {
        /// <summary>
        /// The assemblies without allow partial trust.
        /// </summary>
        private string[] assembliesWithoutAllowPartialTrust =
            {
                "csccompmgd", 
                "CustomMarshallers", 
                "IEHost", 
                "IIEHost", 
                "ISymWrapper", 
                "Microsoft.Build.*", 
                "Microsoft.Data.Entity.Build.Tasks", 
                "Microsoft.VisualBasic.Compatibility", 
                "Microsoft.VisualBasic.Compatibility.Data", 
                "Microsoft.VisualBasic.Vsa", 
                "Microsoft.VisualC", 
                "Microsoft.VisualC.STLCLR", 
                "Microsoft.Vsa.Vb.CodeDOMProcessor", 
                "Microsoft_VsaVB", 
                "PresentationBuildTasks", 
                "ReachFramework", 
                "sysglobl", 
                "System.Configuration.Install", 
                "System.Data.Services.Design", 
                "System.Design", 
                "System.Drawing.Design", 
                "System.IdentityModel.Selectors", 
                "System.IO.Log", 
                "System.Management", 
                "System.ManagementInstrumentation", 
                "System.Messaging", 
                "System.Runtime.Remoting", 
                "System.Runtime.Serialization.Formatters.Soap", 
                "System.Speech", 
                "System.Web.DynamicData.Design", 
                "System.Web.Entity.Design", 
                "System.Web.Extensions.Design", 
                "System.Workflow.Activities", 
                "System.Workflow.ComponentModel", 
                "System.Workflow.Runtime", 
                "System.WorkflowServices", 
                "UIAutomationClient", 
                "UIAutomationClientsideProviders", 
                "WindowsFormsIntegration", 
                "Microsoft.SharePoint.WorkflowActions"
            };

        /// <inheritdoc/>
        public override void Visit(AssemblyFile target, NotificationCollection notifications)
        {
            // Each reference is judged on its own, so an assembly that references three listed
            // assemblies gets three notifications. ToList builds the full sequence before any
            // Notify call runs.
            foreach (var reference in target.ReferencedAssemblies().Enum().ToList())
            {
                // An entry ending in ".*" loses its last character and becomes a prefix:
                // "Microsoft.Build.*" turns into "Microsoft.Build.", which matches
                // "Microsoft.Build.Tasks" but not a reference named just "Microsoft.Build". Other
                // entries need an exact, case-sensitive match, so "system.design" would not match
                // "System.Design". The null check guards only the prefix branch, because in the
                // exact branch a null name simply compares unequal. Any stops at the first
                // matching entry, so one reference yields at most one notification.
                if (assembliesWithoutAllowPartialTrust.Any(name => name.EndsWith(".*")
                    ? reference.Name != null && reference.Name.StartsWith(name.Substring(0, name.Length - 1))
                    : name == reference.Name))
                {
                    // The referencing assembly is named by its readable name and the referenced
                    // one by its plain name, filling the '{0}' and '{1}' slots of the Message
                    // template.
                    string message = string.Format(this.MessageTemplate(), target.ReadableElementName, reference.Name);
                    // Suppression info is read from the assembly definition, so one suppression on
                    // the assembly silences every reference reported here.
                    this.Notify(target, message, notifications, target.AssemblyDefinition.GetSuppressMessageInfo());
                }
            }
        }
    }
}
