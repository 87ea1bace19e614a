/*
 * Adds one inventory row per packaged assembly reference, reading its metadata with Mono.Cecil
 * from the first AssemblyFile model attached to that reference. Visit builds an eight-column row
 * whose order must match the headers. The private helpers fill it by turning Cecil data (runtime,
 * machine flags, key token bytes, custom attributes) into display text. An assembly without a
 * loaded definition still gets a row with placeholder text, while a reference with no AssemblyFile
 * model gets none.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using OBNOZO.Inventory;
using Mono.Cecil;
using ModuleDefinition = Mono.Cecil.ModuleDefinition;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Model.Extensions;
using OBNOZO.Sdk.Inventory;

namespace OBNOZO.Inventory
{
    [InventoryMetadata(typeof(PackageContainmentGroup), CheckId = "SPI010201", DisplayName = "Assemblies", Description = "Provides information about all Assemblies.", Message = "Added assemblies to inventory",
                        SharePointVersion = new string[] { "12", "14", "15", "16" })]
    public class Assemblies : OBNOZO.Sdk.Inventory.Inventory<AssemblyFileReferenceWSP>
    {
        public override void Visit(AssemblyFileReferenceWSP assembly, NotificationCollection notifications)
        {
            var headers = new[] { "Name", "Version", "File Version","PublicKeyToken", "Deployment Target", "Framework", "Architecture", "Solution" };
            // Only the first AssemblyFile model is used; a reference without one is skipped and
            // never appears in the inventory.
            var assemblyFile = assembly.Models.OfType<AssemblyFile>().FirstOrDefault();
            if (assemblyFile != null)
            {
                //Als keine Assembly Definition vorhanden ist wird die aufloesung des Problems ausgesetzt
                if (assemblyFile.AssemblyDefinition == null)
                {
                    // The placeholder row still lists name, deployment target and solution, and
                    // must keep exactly eight entries to line up with the headers.
                    var content = new[] { assembly.ReadableElementName, "[Not available]", "[Not available]", "[Not available]", assembly.DeploymentTarget.ToString(), "[Not available]", "[Not available]", assembly.Parent.ReadableElementName };
                    // This check's message template has no {0} placeholder, so it is passed on
                    // without string.Format.
                    var message = this.MessageTemplate();
                    this.Notify(assembly, headers, content, message, notifications);
                    return;

                }
                var content1 = new[] { assembly.ReadableElementName, assemblyFile.AssemblyDefinition.Name.Version.ToString(), this.GetFileVersion(assemblyFile.AssemblyDefinition), this.GetPublicKeyToken(assemblyFile.AssemblyDefinition.Name.PublicKeyToken), assembly.DeploymentTarget.ToString(), this.GetFrameworkDisplayName(assemblyFile.AssemblyDefinition.MainModule), this.GetPlatformDisplayName(assemblyFile.AssemblyDefinition.MainModule), assembly.Parent.ReadableElementName };
                var message1 = this.MessageTemplate();
                this.Notify(assembly, headers, content1, message1, notifications);
            }
        }

        // Runtime reflects the CLR version in the metadata, so an assembly built for .NET 3.5
        // shows as .NET 2.0 and one built for 4.5 shows as .NET 4.0.
        private string GetFrameworkDisplayName(ModuleDefinition moduleDefinition)
        {
            switch (moduleDefinition.Runtime)
            {
                case TargetRuntime.Net_1_0: return ".NET 1.0";
                case TargetRuntime.Net_1_1: return ".NET 1.1";
                case TargetRuntime.Net_2_0: return ".NET 2.0";
                case TargetRuntime.Net_4_0: return ".NET 4.0";
                default: return "unknown";
            }

        }

        private string GetPlatformDisplayName(ModuleDefinition module)
        {
            switch (module.Architecture)
            {
                case TargetArchitecture.I386:
                    // Preferred32Bit is tested first because a 32-bit-preferred image also carries
                    // Required32Bit; tested the other way round, such a module would be reported
                    // as x86.
                    if ((module.Attributes & ModuleAttributes.Preferred32Bit) == ModuleAttributes.Preferred32Bit)
                        return "AnyCPU (32-bit preferred)";
                    else if ((module.Attributes & ModuleAttributes.Required32Bit) == ModuleAttributes.Required32Bit)
                        return "x86";
                    else
                        return "AnyCPU (64-bit preferred)";
                case TargetArchitecture.AMD64:
                    return "x64";
                case TargetArchitecture.IA64:
                    return "Itanium";
                default: return module.Architecture.ToString();
            }
        }

        // Each byte becomes two lowercase hex digits, so bytes 0x0A and 0xFF give "0aff"; an empty
        // token yields an empty string.
        private string GetPublicKeyToken(byte[] keytoken)
        {
            var stringBuild = new StringBuilder();
            foreach (byte b in keytoken)
            {
                stringBuild.Append(b.ToString("x2"));
            }
            return stringBuild.ToString();
        }

        // Reads the first constructor argument of the first attribute whose type name is
        // AssemblyFileVersionAttribute; no attribute, no argument or any exception while reading
        // all give "[not set]".
        private string GetFileVersion(AssemblyDefinition assemblyDefinition)
        {
            try
            {
                if (assemblyDefinition.HasCustomAttributes)
                {
                    IEnumerable<CustomAttribute> fileVersAttrs = assemblyDefinition.CustomAttributes.Where(
                        attribute => attribute.AttributeType.FullName == "System.Reflection.AssemblyFileVersionAttribute");

                    if (fileVersAttrs.Any() && fileVersAttrs.First().ConstructorArguments.Any())
                    {
                        var val = fileVersAttrs.First().ConstructorArguments.First();
                        return val.Value.ToString();
                    }
                }
            }
            catch (Exception) { }
            return "[not set]";
        }

        private string GetSharePointVersion(AssemblyFile assembly)
        {
            foreach (var referencedVersion in assembly.ReferencedAssemblies().Where(reference => reference.Name.StartsWith("Microsoft.SharePoint")).GroupBy(reference => reference.Version))
            {
                var dll = referencedVersion.First().Version.ToString();
            }

            return "unknown";
        }
    }
}
