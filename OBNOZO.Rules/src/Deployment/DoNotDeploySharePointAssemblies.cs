/*
 * Reports assembly references in a WSP whose loaded assembly model the AssemblyHelper classifies
 * as a SharePoint assembly. The reference is resolved to its first AssemblyFile model, and a
 * reference with no such model is silently ignored. Each matching reference yields one
 * notification carrying its own readable name and suppression info.
 */
using System.Linq;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Model.Extensions;
using OBNOZO.Sdk.Rules;
using OBNOZO.Sdk.Helpers;

namespace OBNOZO.Rules.Deployment
{
    [RuleMetadata(
        typeof(DeploymentGroup),
        CheckId              = "SPC060204",
        DisplayName          = "Do not deploy SharePoint assemblies",
        Description          = "In some case Visual Studio or WSPBuilder include SharePoint assemblies into the package (e.g. Microsoft.Search.dll). This is not allowed.",
        DefaultSeverity      = Severity.Error,
        SharePointVersion    = new string[] { "12", "14", "15", "16" },
        Message              = "Do not deploy SharePoint assembly '{0}'.",
        Resolution           = "Remove the SharePoint assembly from the solution package.",
        Remarks              = "The rule only checks the name of each assembly (starts the name with 'Microsoft.SharePoint' or 'Microsoft.Office'). It does not compare the assembly version or size. Because of this also non-Microsoft assemblies which start with 'Microsoft.SharePoint' will be detected as errors."
        )]
    public class DoNotDeploySharePointAssemblies : Rule<AssemblyFileReferenceWSP>
    {
        public override void Visit(AssemblyFileReferenceWSP sharepointAssembly, NotificationCollection notifications)
        {
            // Only the first AssemblyFile model attached to the reference is examined.
            var assembly = sharepointAssembly.Models.OfType<AssemblyFile>().FirstOrDefault();
            // No loaded assembly model means no decision can be made, so nothing is reported.
            if (assembly != null)
            {
                // The classification is left entirely to AssemblyHelper. This rule adds no name or
                // version test of its own.
                if (AssemblyHelper.IsSharePointAssembly(assembly))
                {
                    var msg = string.Format(this.MessageTemplate(), sharepointAssembly.ReadableElementName);
                    this.Notify(sharepointAssembly, msg, notifications, sharepointAssembly.GetSuppressMessageInfo());
                }
            }
        }
    }
}
