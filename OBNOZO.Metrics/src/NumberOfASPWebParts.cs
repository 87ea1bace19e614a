/*
 * Counts the web parts that derive from the ASP.NET WebPart but not from SharePoint's WebPart, and
 * reports the number per assembly. SharePoint web parts also derive from the ASP.NET base, so the
 * SharePoint count is subtracted from the ASP.NET total.
 */
using System.Linq;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Metrics;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Model.Extensions;

namespace OBNOZO.Metrics
{
    [MetricMetadata(typeof(AssemblyArtefactsGroup), CheckId = "SPM010502", DisplayName = "ASP.NET Webparts", ShortName = "ASP Webparts",
    	Description = "Counts the number of webparts which derive from System.Web.UI.WebControls.WebParts.WebPart.",
        Message = "Assembly '{0}' contains {1} ASP.NET Webparts",
        Remarks = "The metric is used to differentiate between webparts which are derived from Microsoft.SharePoint.WebPartPages.WebPart (SharePoint Webparts) and those which are derived from System.Web.UI.WebControls.WebParts.WebPart (ASP.NET Webparts). Because the SharePoint Webparts are also derived from ASP.NET Webparts this metric would count both types. To avoid this situation the metric count ASP.NET Webparts - SharePoint Webparts.",
        SharePointVersion = new[] { "12", "14", "15", "16" })]
    public class NumberOfASPWebParts : Metric<AssemblyFile>
    {
        public override void Visit(AssemblyFile assembly, NotificationCollection notifications)
        {
            // This total includes the SharePoint web parts as well.
            int derivedWebParts = assembly.TypesThatDerivesFromType("System.Web.UI.WebControls.WebParts.WebPart").Count();
            // This uses the same base-type query as NumberOfSharePointWebParts, so the two metrics
            // add up to derivedWebParts.
            int sharepointDerivedWebParts = assembly.TypesThatDerivesFromType("Microsoft.SharePoint.WebPartPages.WebPart").Count();

            // For example, if 5 types derive from the ASP.NET WebPart and 2 of them derive from
            // the SharePoint WebPart, the reported value is 3.
            Notify(assembly, derivedWebParts - sharepointDerivedWebParts, notifications);
        }
    }
}
