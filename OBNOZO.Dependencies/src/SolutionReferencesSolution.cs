/*
 * Reports that a solution Requires each other solution named in its ActivationDependencies. Each
 * dependency is resolved as a SolutionDefinition keyed by SolutionId. The display name prefers
 * SolutionName and falls back to the ID. Only dependencies that resolve produce a notification.
 */
namespace OBNOZO.Dependencies
{
    using OBNOZO.Sdk;
    using OBNOZO.Sdk.Config;
    using OBNOZO.Sdk.Dependencies;
    using OBNOZO.Sdk.Dependencies.Categories;
    using OBNOZO.Sdk.Model;
    using OBNOZO.Sdk.Model.Extensions;

    /// <summary>
    /// Solution can reference other Solutions
    /// </summary>
    [DependencyMetadata(typeof(SolutionLevelDependencies), CheckId = "SPD010101", SharePointVersion = new string[] { "14", "15", "16" }, Message = "Solution '{0}' references Solution '{1}'", DisplayName = "Solution references Solution", Description = "Solution can reference other Solutions in ActivationDependencies", Remarks = "In manifest.xml of a Solution an ActivationDependency to another Solution can be defined as follows:\n\r<code><Solution>\n\r  <ActivationDependencies>\n\r    <ActivationDependency SolutionId=\"00000000-0000-0000-0000-000000000000\"/>\n\r  </ActivationDependencies>\n\r</Solution></code>\n\rDuring the deployment SharePoint will check if the Solutions with the specified SolutionId is deployed in the farm. If not SharePoint returns an error message.")]
    public class SolutionReferencesSolution : Dependency<OBNOZO.Sdk.Model.SolutionDefinition>
    {
        /// <summary>
        /// <para>Called from framework | Starting to collect the references.</para>
        /// <para>Solution can reference other Solutions in ActivationDependencies</para>
        /// </summary>
        /// <param name="solution">The solution file.</param>
        /// <param name="notifications">Notifications which are collected until now.</param>
        public override void Visit(SolutionDefinition solution, NotificationCollection notifications)
        {
            var parentApplication = solution.ParentApplication;
            foreach (var activationDependency in solution.ActivationDependencies.Enum())
            {
                // The name and the key are chosen separately. The key is always the SolutionId,
                // while the name is only for display.
                var solutionName = activationDependency.SolutionName;

                // Example: a dependency with SolutionName "Base Solution" passes its SolutionId as
                // the key and "Base Solution" as the name. With SolutionName null or empty, the
                // SolutionId is passed in both places.
                if (string.IsNullOrEmpty(solutionName)) solutionName = activationDependency.SolutionId;

                var retVal =
                    parentApplication.FindTargetDependency(
                        typeof(SolutionDefinition),
                        activationDependency.SolutionId, solutionName,
                        new KnownDependenciesProvider());

                // Dependencies that do not resolve are skipped. A solution whose listed solutions
                // are all unresolved gets no notification from this rule.
                if (retVal != null)
                {
                    this.Notify(solution, DependencyRelationship.Requires, retVal, notifications);
                }
            }
        }
    }
}
