/*
 * Reports assemblies that reference SharePoint but carry no AssemblyFileVersion attribute. Visit
 * filters out assemblies that don't qualify or that have no Mono.Cecil definition, then
 * HasFileVersion inspects the definition's custom attributes.
 */
using System;
using System.Linq;
using Mono.Cecil;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Model.Extensions;

namespace OBNOZO.Rules.Design
{
    [RuleMetadata(
        typeof(DesignGroup),
        CheckId = "SPC040208",
        DisplayName = "Define AssemblyFileVersion in Assembly",
        Description = "In SharePoint changing the AssemblyVersion very frequently can lead to problems, because the full name of the assembly could be used in features or webparts. However, to identify the version of the assembly the attribute 'AssemblyFileVersion' should be used (used with same major version but incremented minor version, build etc.)",
        DefaultSeverity = Severity.CriticalWarning,
        SharePointVersion = new[] { "12", "14", "15", "16" },
        Message = "Add attribute 'AssemblyFileVersion' to Assembly '{0}'.",
        Resolution = "The Assembly should define attribute 'AssemblyFileVersion' to communicate the lastest release of the assembly.",
        Remarks = "The assembly file version should be changed automatically during a build. An alternative would be to store changed versions via assembly redirection in web.config.",
        Links = new string[] { "How to use Assembly Version and Assembly File Version", "http://support.microsoft.com/kb/556041/en-us" })]
    public class DeclareAssemblyFileVersionInAssembly : Sdk.Rules.Rule<AssemblyFile>
    {
        public override void Visit(AssemblyFile assembly, NotificationCollection notifications)
        {
            // Assemblies for which AssemblyReferencesSharePointAssembly is false are skipped
            // entirely. A null AssemblyDefinition is skipped too, since HasFileVersion
            // dereferences it.
            if (!assembly.AssemblyReferencesSharePointAssembly())
            {
                return;
            }

            if (assembly.AssemblyDefinition == null)
            {
                return;
            }

            if (!HasFileVersion(assembly.AssemblyDefinition))
            {
                string message = string.Format(this.MessageTemplate(), assembly.ReadableElementName);

                // Suppression info is read from the AssemblyDefinition rather than the
                // AssemblyFile, and the message goes out together with the file's summary.
                Notify(assembly, message, assembly.GetSummary(), notifications, assembly.AssemblyDefinition.GetSuppressMessageInfo());
            }
        }

        // Returns true only when an attribute with the full type name
        // 'System.Reflection.AssemblyFileVersionAttribute' exists and its first constructor
        // argument has a non-null value.
        private bool HasFileVersion(AssemblyDefinition assemblyDefinition)
        {
            if (assemblyDefinition.HasCustomAttributes)
            {
                try
                {
                    // First throws when no attribute matches, indexing [0] throws when there are
                    // no constructor arguments, and ToString on a null Value throws. The empty
                    // catch turns each of these into false.
                    var attribute = assemblyDefinition.CustomAttributes.Where(customAttribute => customAttribute.AttributeType.FullName == "System.Reflection.AssemblyFileVersionAttribute").First();

                    string value = attribute.ConstructorArguments[0].Value.ToString();

                    return true;
                }
                catch
                { 

                }
            }

            return false;
        }
    }
}
