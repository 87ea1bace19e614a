/*
 * Reports every read of SPDatabase.DatabaseConnectionString in assemblies that reference a
 * SharePoint assembly, raising one notification per getter call site.
 */
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Model.Extensions;
using OBNOZO.Sdk.Rules;
using System.Linq;

namespace OBNOZO.Rules.Supportability
{
    /// <summary>
    /// Error severity, the highest among these rules, for all four listed platform versions.
    /// </summary>
    [RuleMetadata(typeof(SupportabilityGroup), 
        CheckId = "SPC030203",
        DisplayName = "Do not read ConnectionString from SPContentDatabase",
        Description = "There is no reason to read the connection string of a SharePoint content database except if you want to read from the database which is not supported.",
        DefaultSeverity = Severity.Error,
        SharePointVersion = new string[] { AllVersions.v12, AllVersions.v14, AllVersions.v15, AllVersions.v16 },
        Message = "Do not read ConnectionString in {0}.",
        Resolution = "Remove the statement for reading the property 'DatabaseConnectionString' from object 'SPDatabase'.",
        Remarks = "Reading the connection string is not forbidden but the rule assumes that the connection string is used to read from the SharePoint database which is not allowed.")]
    public class DoNotReadContentDatabaseConnectionString : Rule<AssemblyFile>
    {
        public override void Visit(AssemblyFile target, NotificationCollection notifications)
        {
            // Assemblies without a SharePoint reference are skipped before any scan.
            if (target.AssemblyReferencesSharePointAssembly() == false)
                return;

            // Each getter call that is found is reported on its own, with the summary and
            // suppression data narrowed to that call site. Two reads in the same code therefore
            // give two notifications.
            foreach (var instruction in target.PropertyGettings("Microsoft.SharePoint.Administration.SPDatabase", "DatabaseConnectionString"))
            {
                string message = string.Format(this.MessageTemplate(), instruction.FormattedForMessage);
                this.Notify(target, message, instruction.ImproveSummary(target.GetSummary()), notifications, instruction.GetSuppressMessageInfo());
            }
        }
    }
}
