/*
 * Flags, method by method across the assembly, each used type under the "Microsoft.SharePoint"
 * name prefix that is missing from an allow-list. An assembly with no loaded definition, or with
 * no SharePoint reference, is skipped before any method is scanned.
 */
namespace OBNOZO.Rules.SandboxedCompatibility
{
    using System.Linq;

    using Mono.Cecil;

    using OBNOZO.Sdk;
    using OBNOZO.Sdk.Model;
    using OBNOZO.Sdk.Model.Extensions;
    using OBNOZO.Sdk.Rules;

    /// <summary>
    /// Do not call unallowed SharePoint classes
    /// </summary>
    [RuleMetadata(
        typeof(SandboxedCompatibilityGroup),
        CheckId = "SPC100203",
        DisplayName = "Do not use unallowed SharePoint classes",
        Description = "Only a subset of the APIs in Microsoft.SharePoint.dll are available in sandboxed solutions.",
        DefaultSeverity = Severity.Warning,
        SharePointVersion = new[] { "12", "14", "15", "16" },
        Message = "Do not use SharePoint class '{0}' in method '{1}', class '{2}'.",
        Resolution = "Remove the calls to unavailable SharePoint classes.",
        Links = new[]
                    { 
                        "Available and Unavailable .NET Assemblies from Sandboxed Solutions in SharePoint 2010",
                        "http://msdn.microsoft.com/en-us/library/gg615451.aspx"
                    })]
    public class DoNotCallUnallowedClasses : Rule<AssemblyFile>
    {
        /// <inheritdoc/>
        public override void Visit(AssemblyFile target, NotificationCollection notifications)
        {
            // Without a loaded definition there is nothing to scan, so the rule stops here with no
            // notification.
            if (target.AssemblyDefinition == null)
                return;

            // Early exit: an assembly that references no SharePoint assembly is not scanned at
            // all.
            if (!target.AssemblyReferencesSharePointAssembly())
                return;

            foreach (var method in target.AllMethodDefinitions())
            {
                // Only types whose full name starts with "Microsoft.SharePoint" are checked, and
                // every other type the method uses is ignored.
                foreach (var type in method.AllUsedTypes().Where(typeDef => typeDef.FullName.StartsWith("Microsoft.SharePoint")))
                {
                    // The full name is lowercased before the lookup, so allow-list entries match
                    // only if they are stored in lower case. For example,
                    // Microsoft.SharePoint.SPWeb is looked up as "microsoft.sharepoint.spweb".
                    if (!RuleResources.AllowedSharePointClasses.Contains(type.FullName.ToLower()))
                    {
                        string message = string.Format(this.MessageTemplate(), type.FullName, method.Name, method.DeclaringType.Name);

                        // There is one notification for each disallowed type that AllUsedTypes
                        // yields for the method. The summary is narrowed to that method and
                        // suppression is read from the method, so a single method can be
                        // suppressed alone.
                        this.Notify(target, message, method.ImproveSummary(target.GetSummary(true), ""), notifications, method.GetSuppressMessageInfo());
                    }
                }
            }
        }
    }
}
