/*
 * Reports each type in an assembly that derives from Microsoft.SharePoint.WebPartPages.WebPart,
 * raising one informational notification per type. Assemblies that do not reference a SharePoint
 * assembly are skipped.
 */
using Mono.Cecil;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Model.Extensions;
using OBNOZO.Sdk.Rules;
using System.Linq;

namespace OBNOZO.Rules.Design
{
    /// <summary>
    /// Info severity for all four listed versions; Message takes the type name as {0} and the
    /// assembly's readable name as {1}.
    /// </summary>
    [RuleMetadata(typeof(DesignGroup), CheckId = "SPC040213",
        DisplayName = "Do not inherit WebParts from Microsoft.SharePoint.WebPartPages.WebPart",
		Description = "WebParts should be inherited from the ASP.NET Webpart (System.Web.UI.WebControls.WebParts.WebPart). Do not inherit from the SharePoint WebPart.",
		DefaultSeverity = Severity.Info, SharePointVersion = new string[] { AllVersions.v12, AllVersions.v14, AllVersions.v15, AllVersions.v16 },
        Message = "Do not inherit Webpart '{0}' from Microsoft.SharePoint.WebPartPages.WebPart in Assembly '{1}'. Inherit from System.Web.UI.WebControls.WebParts.WebPart.",
		Resolution = "Inherit the WebPart from System.Web.UI.WebControls.WebParts.WebPart. This is the recommended way. MSDN states: \r\n" + 
		" When creating new Web Parts, you have the option of creating Web Parts that inherit from System.Web.UI.WebControls.WebParts.WebPart (recommended) or Microsoft.SharePoint.WebPartPages.WebPart. The SharePoint FoundationWebPart class exists primarily for the purpose of backward compatibility and to provide a small set of features that are not available in the System.Web.UI.WebControls.WebParts.WebPart class. ", 
		Links = new string[] { ".NET WebPart class", "http://msdn.microsoft.com/EN-US/library/h0t1fxe7", "SharePoint WebPart class", "http://msdn.microsoft.com/en-us/library/microsoft.sharepoint.webpartpages.webpart.aspx" })]
    public class DoNotInheritWebPartsFromSharePoint : Rule<AssemblyFile>
    {
        public override void Visit(AssemblyFile assembly, NotificationCollection notifications)
        {
            // A type cannot derive from the SharePoint WebPart without that reference, so such
            // assemblies are skipped before the type scan.
            if (assembly.AssemblyReferencesSharePointAssembly() == false)
                return;

            // Each matching type yields its own notification; typeDef.Name is the short type name,
            // without its namespace.
            foreach (var typeDef in assembly.TypesThatDerivesFromType("Microsoft.SharePoint.WebPartPages.WebPart"))
            {
                string message = string.Format(this.MessageTemplate(), typeDef.Name, assembly.ReadableElementName);
                // The summary and suppression data are narrowed to the type, so the notification
                // points at the web part class rather than at the assembly.
                this.Notify(assembly, message, typeDef.ImproveSummary(assembly.GetSummary()), notifications, typeDef.GetSuppressMessageInfo());
            }
        }
    }
}
