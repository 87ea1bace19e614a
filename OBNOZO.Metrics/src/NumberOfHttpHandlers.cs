/*
 * Counts the types in an assembly that implement System.Web.IHttpHandler and reports the number
 * per assembly. The interface is matched by its full name as a string, so System.Web never has to
 * be referenced.
 */
using System.Linq;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Metrics;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Model.Extensions;

namespace OBNOZO.Metrics
{
    [MetricMetadata(typeof(AssemblyArtefactsGroup), CheckId = "SPM010523", DisplayName = "Http Handlers", ShortName = "Http Handlers",
    	Description = "Counts the number of Http Handlers",
        Message = "Assembly '{0}' contains {1} Http Handlers",
        SharePointVersion = new[] { "12", "14", "15", "16" })]
    public class NumberOfHttpHandlers : Metric<AssemblyFile>
    {
        public override void Visit(AssemblyFile assembly, NotificationCollection notifications)
        {
            // Count() comes from System.Linq and works over whatever sequence the extension
            // returns.
            int result = assembly.TypesThatImplementInterface("System.Web.IHttpHandler").Count();

            Notify(assembly, result, notifications);
        }
    }
}
