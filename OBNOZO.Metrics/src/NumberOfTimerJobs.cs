/*
 * Counts the types in an assembly that derive from SharePoint's SPJobDefinition and reports the
 * total as one notification for that assembly. The base type is identified by its full name
 * string.
 */
using System.Linq;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Metrics;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Model.Extensions;

namespace OBNOZO.Metrics
{
    [MetricMetadata(typeof(AssemblyArtefactsGroup), CheckId = "SPM010521", DisplayName = "Timer Jobs", ShortName = "Timer Jobs",
    	Description = "Counts the number of Timer Jobs",
        Message = "Assembly '{0}' contains {1} Timer Jobs",
        SharePointVersion = new[] { "12", "14", "15", "16" })]
    public class NumberOfTimerJobs : Metric<AssemblyFile>
    {
        public override void Visit(AssemblyFile assembly, NotificationCollection notifications)
        {
            // Every type the extension returns is counted, with no further filter of the kind used
            // for web controls.
            int result = assembly.TypesThatDerivesFromType("Microsoft.SharePoint.Administration.SPJobDefinition").Count();

            Notify(assembly, result, notifications);
        }
    }
}
