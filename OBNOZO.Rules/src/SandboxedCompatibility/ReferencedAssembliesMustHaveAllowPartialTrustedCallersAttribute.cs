/*
 * Resolves each assembly the target references through the parent application and reports those
 * that lack AllowPartiallyTrustedCallersAttribute. A reference that does not resolve to an
 * AssemblyFile is passed over without a notification, so only assemblies the application knows
 * about are judged.
 */
namespace OBNOZO.Rules.SandboxedCompatibility
{
    using System.Linq;

    using OBNOZO.Sdk;
    using OBNOZO.Sdk.Dependencies;
    using OBNOZO.Sdk.Model;
    using OBNOZO.Sdk.Model.Extensions;
    using OBNOZO.Sdk.Rules;

    /// <summary>
    /// Do not reference assemblies without AllowPartiallyTrustedCallers attribute
    /// </summary>
    [RuleMetadata(
        typeof(SandboxedCompatibilityGroup),
        CheckId = "SPC100205",
        DisplayName = "Do not reference assemblies without AllowPartiallyTrustedCallers attribute", 
        Description = "Code in the sandboxed worker process can call only assemblies that have the AllowPartiallyTrustedCallersAttribute. This means that most custom assemblies that you deploy in sandboxed solutions must have this attribute. ",
        DefaultSeverity = Severity.Warning,
        SharePointVersion = new[] { "12", "14", "15", "16" },
        Message = "Assembly '{0}' cannot reference assembly '{1}'. The referenced assembly does not have the AllowPartiallyTrustedCallers attribute which is required.",
        Resolution = "Remove references to assemblies which do not have the AllowPartiallyTrustedCallers attribute.",
        Links = new[]
                    { 
                        "Best Practices for Developing Sandboxed Solutions in SharePoint 2010",
                        "http://msdn.microsoft.com/en-us/library/gg615455.aspx"
                    })]
    public class ReferencedAssembliesMustHaveAllowPartialTrustedCallersAttribute : Rule<AssemblyFile>
    {
        /// <inheritdoc/>
        public override void Visit(AssemblyFile target, NotificationCollection notifications)
        {
            // The parent application is the lookup scope for every referenced assembly of this
            // target.
            var app = target.ParentApplication;
            foreach (var reference in target.ReferencedAssemblies().ToList())
            {
                // The reference's full name, which carries name, version, culture and public key
                // token, is passed as both lookup values, and the type argument limits the search
                // to AssemblyFile dependencies.
                IDependencyInformationProvider assemblyThatRefferedAssembly = app.FindTargetDependency(typeof(AssemblyFile), reference.FullName, reference.FullName, null);

                // Three conditions are tested in order: something was found, it is an
                // AssemblyFile, and it lacks the attribute, which is matched by full attribute
                // type name. A null result or a dependency of another kind ends the check for this
                // reference.
                if ((assemblyThatRefferedAssembly != null) && 
                    (assemblyThatRefferedAssembly is AssemblyFile) && 
                    !(assemblyThatRefferedAssembly as AssemblyFile).ContainsAttribute("System.Security.AllowPartiallyTrustedCallersAttribute"))
                {
                    // Both assemblies appear by readable name, with the referencing one in '{0}'
                    // and the resolved one in '{1}'.
                    string message = string.Format(this.MessageTemplate(), target.ReadableElementName, (assemblyThatRefferedAssembly as AssemblyFile).ReadableElementName);
                    // Summary and suppression come from the target, so all findings for one
                    // referencing assembly share a single suppression.
                    this.Notify(target, message, target.GetSummary(true), notifications, target.GetSuppressMessageInfo());
                }
            }
        }
    }
}
