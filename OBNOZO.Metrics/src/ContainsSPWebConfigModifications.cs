/*
 * Counts how often an assembly uses the WebConfigModifications property of the SharePoint
 * SPWebService and SPWebApplication types, and reports the sum for that assembly. Each type is
 * queried separately through PropertyUsages with its full type name, and the two counts are added
 * before a single Notify call.
 */
using OBNOZO.Sdk;
using OBNOZO.Sdk.Metrics;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Model.Extensions;
using System;
using System.Linq;

namespace OBNOZO.Metrics
{
    [MetricMetadata(typeof(FarmStabilityGroup), CheckId = "SPM040201", DisplayName = "SPWebConfigModifications", ShortName = "WebConfig Modifications",
    Description = "The metrik counts the classes in assemblies with calls to web.config modifications. It counts every call to the property Microsoft.SharePoint.Administration.SPWebService.WebConfigModifications" +
    " or Microsoft.SharePoint.Administration.SPWebApplication.WebConfigModifications. This includes add and delete of modifications.",
    Message = "Solution '{0}' contains {1} WebConfigModifications",
    Remarks = "The metrik may also count calls to properties which are not changing the items in the collection (Count, Contains, GetType etc.) and may lead to incorrect results." +
    " The metric only counts the changes to the WebConfigModifications collection, but finally an Update() for SPWebApplication or SPWebService is necessary to apply the changes." +
    " If the Update() is not called in the code the changes are not applied and the metric leads to incorrect results",
    SharePointVersion = new string[] { "12", "14", "15", "16" }, Unit = MetricUnit.Count, Aggregation = MetricAggregation.Sum)]
    public class ContainsSPWebConfigModifications : Metric<AssemblyFile>
    {
        public override void Visit(AssemblyFile assembly, NotificationCollection notifications)
        {
            // Count() enumerates each PropertyUsages result once, so only its length enters the
            // metric and the usages themselves are not kept.
            int sharePointWebServiceUsage = assembly.PropertyUsages("Microsoft.SharePoint.Administration.SPWebService", "WebConfigModifications").Count();
            int sharePointWebApplicationUsage = assembly.PropertyUsages("Microsoft.SharePoint.Administration.SPWebApplication", "WebConfigModifications").Count();

            // For example, three usages through SPWebService and one through SPWebApplication
            // report 4; an assembly with neither reports 0.
            Notify(assembly, sharePointWebServiceUsage + sharePointWebApplicationUsage, notifications);
        }
    }
}
