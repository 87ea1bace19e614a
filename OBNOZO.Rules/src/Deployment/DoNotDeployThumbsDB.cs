/*
 * Looks for thumbs.db files in four places of a solution: template files, root files, resources,
 * and the element files of every feature manifest. Each place is filtered through IsThumbsDb and
 * yields one notification per hit. Every notification is attached to the file itself, uses the
 * solution's suppression info, and names the solution in the message.
 */
using System;
using System.Linq;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Model.Extensions;
using OBNOZO.Sdk.Rules;

namespace OBNOZO.Rules.Deployment
{
    [RuleMetadata(
        typeof(DeploymentGroup),
        CheckId              = "SPC060105",
        DisplayName          = "Do not deploy thumbs.db",
        Description          = "In some case the file thumbs.db is generated in a Visual Studio project. This file should not be included in the WSP package.",
        DefaultSeverity      = Severity.Warning,
        SharePointVersion    = new string[] { "12", "14","15","16" },
        Message              = "Do not deploy 'thumbs.db' in Solution '{0}'.",
        Resolution           = "Remove files with name 'thumbs.db' from a Solution."
        )]
    public class DoNotDeployThumbsDB : Rule<SolutionDefinition>
    {
        public override void Visit(SolutionDefinition solution, NotificationCollection notifications)
        {
            // find template files
            foreach (var file in solution.TemplateFiles.Enum().Where(file => IsThumbsDb(file.Location)))
            {
                // The message always names the solution, so several hits in one solution produce
                // identical texts that differ only in their target file.
                var msg = string.Format(this.MessageTemplate(), solution.ReadableElementName);
                this.Notify(file, msg, notifications, solution.GetSuppressMessageInfo());
            }
            // find files in root
            foreach (var file in solution.RootFiles.Enum().Where(file => IsThumbsDb(file.Location)))
            {
                var msg = string.Format(this.MessageTemplate(), solution.ReadableElementName);
                this.Notify(file, msg, notifications, solution.GetSuppressMessageInfo());
            }

            // find Resources
            foreach (var file in solution.Resources.Enum().Where(file => IsThumbsDb(file.Location)))
            {
                var msg = string.Format(this.MessageTemplate(), solution.ReadableElementName);
                this.Notify(file, msg, notifications, solution.GetSuppressMessageInfo());
            }

            // find ElementFiles
            foreach (var file in solution.FeatureManifests.Enum()
                .Where(feature => feature.FeatureDefinition != null)
                .SelectMany(feature => feature.FeatureDefinition.ElementFiles)
                .Where(file => IsThumbsDb(file.Location)))
            {
                // Element files are reached through the feature manifests. Manifests whose
                // FeatureDefinition is null are skipped before SelectMany flattens their
                // ElementFiles.
                var msg = string.Format(this.MessageTemplate(), solution.ReadableElementName);
                this.Notify(file, msg, notifications, solution.GetSuppressMessageInfo());
            }

        }

        // Matches case-insensitively on the file name alone. "Images\\Thumbs.db" and "THUMBS.DB"
        // match, while "images\\mythumbs.db" does not.
        private bool IsThumbsDb(string location)
        {
            location = location.ToLower();
            // Only a backslash counts as a folder separator. A location without one must equal the
            // name exactly.
            if (location.Contains("\\"))
            {
                // Requiring the leading backslash stops names that merely end in "thumbs.db" from
                // matching.
                if (location.EndsWith("\\thumbs.db"))
                    return true;
            }
            else
            {
                if (location.Equals("thumbs.db"))
                    return true;
            }
            return false;
        }
    }
}
