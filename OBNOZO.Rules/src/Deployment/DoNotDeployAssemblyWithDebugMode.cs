/*
 * Reports assemblies built in debug configuration by reading the assembly-level
 * DebuggableAttribute from Mono.Cecil metadata, without loading the assembly. Visit skips
 * assemblies that have no Cecil definition and passes the definition to IsAssemblyDebugBuild. On a
 * positive result it records one notification carrying a summary of the assembly element expanded
 * one level.
 */
using System;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Model.Extensions;
using OBNOZO.Sdk.Rules;
using OBNOZO.Sdk;
using Mono.Cecil;
using System.Diagnostics;

namespace OBNOZO.Rules.Deployment
{
    [RuleMetadata(typeof(DeploymentGroup),
            CheckId = "SPC060203",
            DisplayName = "Do not deploy assembly with DEBUG mode",
            Description = "Assembly should be build with RELEASE mode. Main reason is to prevent running code which is defined within #DEBUG preprocessor directive and which typically should not run in productive environments.",
            DefaultSeverity = Severity.CriticalWarning,
            SharePointVersion = new[] { "12", "14", "15", "16" },
            Message = "Build assembly '{0}' in RELEASE mode.",
            Resolution = "The assembly should be build with RELEASE mode to avoid performance and security issues with assemblies in DEBUG mode."
        )]
    public class DoNotDeployAssemblyWithDebugMode : Rule<AssemblyFile>
    {
        public override void Visit(AssemblyFile assembly, NotificationCollection notifications)
        {
            // A null AssemblyDefinition means the metadata could not be read. Such assemblies are
            // passed over without a finding.
            if (assembly.AssemblyDefinition == null)
            {
                return;
            }

            if (IsAssemblyDebugBuild(assembly.AssemblyDefinition))
            {
                var message = string.Format(this.MessageTemplate(), assembly.ReadableElementName);
                this.Notify(assembly, message, assembly.GetSummary(), notifications, assembly.AssemblyDefinition.GetSuppressMessageInfo());
            }
        }

        // Scans the assembly's custom attributes for DebuggableAttribute and inspects only its
        // first constructor argument. Depending on the constructor used, that argument is either a
        // Boolean (isJITTrackingEnabled) or a DebuggingModes flag value.
        private static bool IsAssemblyDebugBuild(AssemblyDefinition assembly)
        {
            if (assembly.HasCustomAttributes)
            {
                foreach (var caattr in assembly.CustomAttributes)
                {
                    // Cecil attribute types are references, not runtime types, so they are matched
                    // against the runtime type by full name.
                    if (caattr.AttributeType.FullName == typeof(System.Diagnostics.DebuggableAttribute).FullName)
                    {
                        if (caattr.HasConstructorArguments)
                        {
                            if (caattr.ConstructorArguments[0].Type.FullName == typeof(System.Boolean).FullName)
                            {
                                // The argument value is boxed. The as-cast to bool? yields null
                                // for any other value, so only a literal true marks a debug build.
                                if ((caattr.ConstructorArguments[0].Value as bool?) == true)
                                    return true;
                            }
                            else
                            {
                                // Type is DebuggableAttribute+DebuggingModes!
                                var mode = (DebuggableAttribute.DebuggingModes)caattr.ConstructorArguments[0].Value;
                                // DisableOptimizations is bit value 256 of DebuggingModes. A
                                // typical debug build emits Default | DisableOptimizations |
                                // IgnoreSymbolStoreSequencePoints (1 + 256 + 2 = 263), so
                                // HasFlag(DisableOptimizations) is true. An optimized build does
                                // not emit DisableOptimizations, so it is false.
                                if (mode.HasFlag(DebuggableAttribute.DebuggingModes.DisableOptimizations))
                                    return true;
                            }
                        }
                    }
                }
            }

            // An assembly with no DebuggableAttribute, or one whose first argument does not
            // indicate debugging, counts as a release build.
            return false;
        }
    }
}
