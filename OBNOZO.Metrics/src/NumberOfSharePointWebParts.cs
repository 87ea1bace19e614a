/*
 * Counts the types in an assembly that derive from Microsoft.SharePoint.WebPartPages.WebPart and
 * reports the number per assembly. The ASP.NET web part metric subtracts this same count, so each
 * web part is counted by exactly one of the two metrics.
 */
using System.Linq;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Metrics;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Model.Extensions;

namespace OBNOZO.Metrics
{
    [MetricMetadata(typeof(AssemblyArtefactsGroup), CheckId = "SPM010501", DisplayName = "SharePoint Webparts", ShortName = "SharePoint Webparts",
        Message = "Assembly '{0}' contains {1} SharePoint Webparts",
        Description = "Counts the number of webparts which derive from Microsoft.SharePoint.WebPartPages.WebPart.",
        SharePointVersion = new[] { "12", "14", "15", "16" })]
    public class NumberOfSharePointWebParts : Metric<AssemblyFile>
    {
        public override void Visit(AssemblyFile assembly, NotificationCollection notifications)
        {
            // If this base-type name changes, change it in NumberOfASPWebParts too, or the two
            // counts no longer split the ASP.NET total.
            int result = assembly.TypesThatDerivesFromType("Microsoft.SharePoint.WebPartPages.WebPart").Count();
            Notify(assembly, result, notifications);
        }
    }
}
