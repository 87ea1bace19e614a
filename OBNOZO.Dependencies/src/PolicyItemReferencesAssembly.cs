/*
 * Links a CAS policy item to each assembly it lists. Every entry in Assemblies is resolved by name
 * as an AssemblyFile, and each hit becomes a Requires notification from the policy item. The
 * metadata limits the rule to SharePoint version 14.
 */
namespace OBNOZO.Dependencies
{
    using OBNOZO.Sdk;
    using OBNOZO.Sdk.Config;
    using OBNOZO.Sdk.Dependencies;
    using OBNOZO.Sdk.Assembly;
    using OBNOZO.Sdk.Model;
    using OBNOZO.Sdk.Model.Extensions;

    /// <summary>
    /// CAS PolicyItems can reference an Assembly
    /// </summary>
    [DependencyMetadata(typeof(SolutionLevelDependencies), CheckId = "SPD010601", SharePointVersion = new string[] { "14" }, DisplayName = "PolicyItem references Assembly", Description = "CAS PolicyItem references an Assembly", Message = "PolicyItem {0} references Assembly {1}")]
    public class PolicyItemReferencesAssembly : Dependency<PolicyItemDefinition>
    {
        /// <summary>
        /// <para>Called from framework | Starting to collect the references.</para>
        /// <para>CAS PolicyItems can reference an Assembly</para>
        /// </summary>
        /// <param name="policyItemDefinition">The policy item to be analyzed.</param>
        /// <param name="notifications">Notifications which are collected until now.</param>
        public override void Visit(PolicyItemDefinition policyItemDefinition, NotificationCollection notifications)
        {
            var parentApplication = policyItemDefinition.ParentApplication;
            // Entries are handled in order and independently, so one unresolved name does not stop
            // the rest. A name listed twice is looked up twice.
            foreach (var assembly in policyItemDefinition.Assemblies.Enum())
            {
                // assembly.Name is used unchanged as both key and display name, with no Cecil
                // parsing as in the web part rule.
                var retVal =
                    parentApplication.FindTargetDependency(
                        typeof(AssemblyFile), assembly.Name, assembly.Name,
                        new KnownAssembliesDependenciesProvider());
                // A null result skips this entry only.
                if (retVal != null)
                {
                    this.Notify(policyItemDefinition, DependencyRelationship.Requires, retVal, notifications);
                }
            }
        }
    }
}
