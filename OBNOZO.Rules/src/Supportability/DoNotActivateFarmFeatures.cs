/*
 * Reports code that adds or removes farm-scoped feature definitions. Visit asks
 * InternalDisposeCheck twice for matches on SPFarm, once with the final method Add and once with
 * Remove. Both queries pass the same get_Local then get_FeatureDefinitions call chain. Every match
 * from either query becomes one notification built from the same message template.
 */
using OBNOZO.Rules.MemoryDisposal;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Model.Extensions;
using OBNOZO.Sdk.Rules;

namespace OBNOZO.Rules.Supportability
{
    [RuleMetadata(typeof(SupportabilityGroup), CheckId = "SPC030212",
        DisplayName = "Do not activate Farm features via code",
        Description =
            "Do not activate or deactivate features with Farm scope. This operation should only be done by the farm administrator or should be part of a deployment script e.g. with PowerShell.",
        DefaultSeverity = Severity.Error,
        SharePointVersion = new[] { "12", "14", "15", "16" },
        Message = "Do not activate a Farm feature via code. Activate Farm features during the deployment of a solution e.g. via PowerShell.",
        Resolution =
            "Remove the statement from the code and activate the Farm feature during the deployment of the solution e.g. via PowerShell."
        )]
    public class DoNotActivateFarmFeatures : Rule<AssemblyFile>
    {
        public override void Visit(AssemblyFile target, NotificationCollection notifications)
        {
            // Assemblies for which AssemblyReferencesSharePointAssembly is false are skipped
            // before either query runs.
            if (!target.AssemblyReferencesSharePointAssembly())
            {
                return;
            }

            // The arguments are 0, the assembly, the SPFarm type name, the getter chain, the final
            // method name and true; only the final method name differs between the two queries.
            var unexpectedMethods = InternalDisposeCheck.GetObjectsWhichHaveUnexpectedMethodsCalls(0, target,
                                                                                                   "Microsoft.SharePoint.Administration.SPFarm",
                                                                                                   new[]
                                                                                                       {"get_Local", "get_FeatureDefinitions"},
                                                                                                   "Add", true);

            // All Add matches are reported before the Remove query runs.
            foreach (var match in unexpectedMethods)
            {
                var message = string.Format(this.MessageTemplate(), match.FormattedForMessage);

                // Summary and suppression details are taken from each match, so every matched call
                // is reported on its own.
                this.Notify(target, message, match.ImproveSummary(target.GetSummary()), notifications,
                            match.GetSuppressMessageInfo());
            }

            // The second query repeats the first with Remove in place of Add, so taking
            // definitions out through the same chain is caught too.
            var unexpectedMethods2 = InternalDisposeCheck.GetObjectsWhichHaveUnexpectedMethodsCalls(0, target,
                                                                                                    "Microsoft.SharePoint.Administration.SPFarm",
                                                                                                    new[]
                                                                                                        {
                                                                                                            "get_Local",
                                                                                                            "get_FeatureDefinitions"
                                                                                                        },
                                                                                                    "Remove", true);

            foreach (var match in unexpectedMethods2)
            {
                var message = string.Format(this.MessageTemplate(), match.FormattedForMessage);

                // The two passes are independent, so a method that both adds and removes gets one
                // notification for each match from each pass.
                this.Notify(target, message, match.ImproveSummary(target.GetSummary()), notifications,
                            match.GetSuppressMessageInfo());
            }
        }
    }
}
