/*
 * Counts the .ascx files that a solution deploys to CONTROLTEMPLATES and reports the total per
 * solution. Template-file and root-file locations are checked separately, because each is written
 * relative to a different base folder. The two counts are then added together.
 */
using System;
using System.Linq;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Metrics;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Model.Extensions;

namespace OBNOZO.Metrics
{
    [MetricMetadata(typeof(SolutionArtefactsGroup), CheckId = "SPM010407", DisplayName = "Custom Controls", ShortName = "Custom Controls",
    	Message = "Solution '{0}' contains {1} Custom Controls",
    	Description = "Counts the number of Custom Controls (ascx. files deployed to folder CONTROLTEMPLATES).",
    	SharePointVersion = new[] { "12", "14", "15", "16" })]
    public class NumberOfCustomControls : Metric<SolutionDefinition>
    {
        public override void Visit(SolutionDefinition solution, NotificationCollection notifications)
        {
            int result = 0;

            // Template-file locations begin at the template folder, so the prefix is
            // CONTROLTEMPLATES\. For example, "CONTROLTEMPLATES\Sub\My.ascx" counts, while
            // "LAYOUTS\My.ascx" and "CONTROLTEMPLATES\My.js" do not. Both checks ignore case.
            result += solution.TemplateFiles.Enum().Where(templateFile => templateFile.Location.StartsWith(@"CONTROLTEMPLATES\", StringComparison.InvariantCultureIgnoreCase)).Where(templateFile => templateFile.Location.EndsWith(@".ascx", StringComparison.InvariantCultureIgnoreCase)).Count();
            // Root-file locations carry the extra TEMPLATE\ prefix. For example,
            // "TEMPLATE\CONTROLTEMPLATES\X.ASCX" adds one, so with two matching template files the
            // result would be 3.
            result += solution.RootFiles.Enum().Where(rootFile => rootFile.Location.StartsWith(@"TEMPLATE\CONTROLTEMPLATES\", StringComparison.InvariantCultureIgnoreCase)).Where(templateFile => templateFile.Location.EndsWith(@".ascx", StringComparison.InvariantCultureIgnoreCase)).Count();

            // No name selector is passed here, unlike the feature metrics.
            Notify(solution, result, notifications);

         
        }
    }
}
