/*
 * Reports features whose ReceiverAssembly is packaged in the analysed solutions but not set to
 * deploy to the global assembly cache. The assembly name from the feature is parsed with
 * Mono.Cecil into a full name, which is used to look up a packaged assembly entry in the
 * application's dependencies. Features without a receiver raise nothing here, and so do receiver
 * assemblies that are not found; a missing assembly is the concern of
 * AddMissingAssemblyForFeatureReceiverAssembly.
 */
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Model.Extensions;
using OBNOZO.Sdk.Rules;

namespace OBNOZO.Rules.Correctness
{
    /// <summary>
    /// This rule checks if a Feature in attribute ReceiverAssembly references an assembly
    /// that is not deployed to the Global Assembly Cache.
    /// </summary>
    [RuleMetadata(typeof(CorrectnessGroup),
        CheckId = "SPC012122",
        DisplayName = "Deploy the 'ReceiverAssembly' of a Feature to GAC",
        Description = "If a Feature references an assembly in attribute 'ReceiverAssembly' the assembly must be deployed to GAC. Otherwise the assembly could not be loaded during feature activation.",
        DefaultSeverity = Severity.CriticalWarning,
        Message = "Change the attribute 'DeploymentTargetType' of assembly '{0}' in manifest.xml to 'GlobalAssemblyCache'.",
        Resolution = @"Change the attribute 'DeploymentTargetType' of the assembly in solutions manifest.xml to 'GlobalAssemblyCache'. MSDN: 'The assembly that contains a Feature receiver must be located in the global assembly cache (GAC).'",
        Links = new string[] { "SPFeatureDefinition.ReceiverAssembly property ", "http://msdn.microsoft.com/en-us/library/microsoft.sharepoint.administration.spfeaturedefinition.receiverassembly.aspx" },
        SharePointVersion = new string[] { "12", "14", "15", "16" })]
    public class DeployFeatureReceiverAssemblyToGAC : Rule<FeatureDefinition>
    {
        /// <summary>
        /// Visits the specified application.
        /// </summary>
        /// <param name="target">FeatureDefinition reference.</param>
        /// <param name="notifications">The notifications.</param>
        public override void Visit(FeatureDefinition target, NotificationCollection notifications)
        {
            // A null or empty attribute means the feature has no receiver, so there is nothing to
            // look up.
            if (string.IsNullOrEmpty(target.ReceiverAssembly))
            {
                return;
            }

            // The name is parsed and its FullName rebuilt from the parsed parts; that rebuilt
            // string is the lookup key for both arguments.
            string fullAssemblyName = Mono.Cecil.AssemblyNameReference.Parse(target.ReceiverAssembly).FullName;

            // There could be more than one assembly with the same name. For example if there are to assemblies with same name, but different public key token. 
            // Just pick the first, because this other assembly is covered in another rule instance

            AssemblyFileReferenceWSP assemblyFile = target
            .ParentApplication.FindTargetDependency(typeof(AssemblyFileReferenceWSP), fullAssemblyName, fullAssemblyName) as AssemblyFileReferenceWSP;
            // Null means either no entry was found or the result was not an
            // AssemblyFileReferenceWSP; in both cases nothing is reported.
            if (assemblyFile != null)
            {
                // Any deployment target other than GlobalAssemblyCache is reported.
                if (assemblyFile.DeploymentTarget != SolutionDeploymentTargetType.GlobalAssemblyCache)
                {
                    string msg = string.Format(this.MessageTemplate(), target.ReceiverAssembly, target.ReadableElementName);
                    this.Notify(target, msg, notifications, t => t.Id, target.GetSuppressMessageInfo());
                }
            }
        }
    }
}
