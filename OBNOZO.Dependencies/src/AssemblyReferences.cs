/*
 * Reports assembly-to-assembly dependencies. The references recorded in an AssemblyFile are listed
 * through ReferencedAssemblies, and each is resolved as an AssemblyFile by its Cecil full name.
 * Every resolved reference produces a Requires notification from the visited assembly.
 */
namespace OBNOZO.Dependencies
{
    using System.Linq;
    using Mono.Cecil;
    using OBNOZO.Sdk;
    using OBNOZO.Sdk.Assembly;
    using OBNOZO.Sdk.Config;
    using OBNOZO.Sdk.Dependencies;
    using OBNOZO.Sdk.Dependencies.Categories;
    using OBNOZO.Sdk.Model;
    using OBNOZO.Sdk.Model.Extensions;

    /// <summary>
    /// Assembly can reference other Assemblies.
    /// </summary>
    [DependencyMetadata(typeof(SolutionLevelDependencies), CheckId = "SPD010201", SharePointVersion = new string[] { "12", "14", "15", "16" }, Message = "Assembly '{0}' references Assembly '{1}'", DisplayName = "Assembly references Assembly", Description = "Assembly can reference other Assemblies")]
    public class AssemblyReferences : OBNOZO.Sdk.Dependencies.Dependency<OBNOZO.Sdk.Model.AssemblyFile>
    {
        /// <summary>
        /// <para>Called from OBNOZO.Dependencies | Starting to collect the references.</para>
        /// <para>Assembly can reference other Assemblies.</para>
        /// </summary>
        /// <param name="assemblyFileReference">The assembly file.</param>
        /// <param name="notifications">Notifications which are collected until now.</param>
        public override void Visit(OBNOZO.Sdk.Model.AssemblyFile assemblyFileReference, NotificationCollection notifications)
        {
            var parentApplication = assemblyFileReference.ParentApplication;
            // ToList takes the whole sequence of references before any lookup runs, so the lookups
            // never interleave with the enumeration of ReferencedAssemblies.
            foreach (var assemblyNameReference in assemblyFileReference.ReferencedAssemblies().ToList())
            {
                // FullName is used for both key and name. It is the same form WebPartReferences
                // builds from its attribute, so both rules search with keys of one shape.
                var retVal =
                    parentApplication.FindTargetDependency(
                        typeof(AssemblyFile), assemblyNameReference.FullName,
                        assemblyNameReference.FullName,
                        new KnownAssembliesDependenciesProvider());
                // References that the lookup does not resolve come back as null and are dropped
                // without a notification.
                if (retVal != null)
                {
                    this.Notify(assemblyFileReference, DependencyRelationship.Requires, retVal, notifications);
                }
            }
        }
    }
}
