/*
 * Counts the concrete types in an assembly that derive from System.Web.UI.WebControls.WebControl
 * and reports the number per assembly. The base type is found by its full name string.
 */
using System.Linq;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Metrics;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Model.Extensions;

namespace OBNOZO.Metrics
{
    [MetricMetadata(typeof(AssemblyArtefactsGroup), CheckId = "SPM010503", DisplayName = "Web Controls", ShortName = "Web Controls",
    	Message = "Assembly '{0}' contains {1} Web Controls",
    	Description = "Counts the number of Web Controls in assemblies.",
    	SharePointVersion = new[] { "12", "14", "15", "16" })]
    public class NumberOfWebControls : Metric<AssemblyFile>
    {
        public override void Visit(AssemblyFile assembly, NotificationCollection notifications)
        {
            // Abstract types are filtered out. For example, four subclasses with one abstract base
            // among them give 3.
            int result = assembly.TypesThatDerivesFromType("System.Web.UI.WebControls.WebControl").Where(t => !t.IsAbstract).Count();

            Notify(assembly, result, notifications);
        }
    }
}
