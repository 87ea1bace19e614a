/*
 * Counts the types in an assembly that implement System.Web.IHttpModule and reports the total as a
 * notification for that assembly. The interface is matched by its full name string.
 */
using System.Linq;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Metrics;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Model.Extensions;

namespace OBNOZO.Metrics
{
    [MetricMetadata(typeof(AssemblyArtefactsGroup), CheckId = "SPM010522", DisplayName = "Http Modules", ShortName = "Http Modules",
    	Description = "Counts the number of Http Modules",
        Message = "Assembly '{0}' contains {1} Http Modules",
        SharePointVersion = new[] { "12", "14", "15", "16" })]
    public class NumberOfHttpModules : Metric<AssemblyFile>
    {
        public override void Visit(AssemblyFile assembly, NotificationCollection notifications)
        {
            // The full name must match exactly. A different namespace or a typo gives a count of 0
            // without any error.
            int result = assembly.TypesThatImplementInterface("System.Web.IHttpModule").Count();

            Notify(assembly, result, notifications);
        }
    }
}
