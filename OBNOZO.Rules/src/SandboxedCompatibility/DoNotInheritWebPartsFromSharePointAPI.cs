/*
 * Reports every type that TypesThatDerivesFromType returns for the SharePoint WebPart base class,
 * with one notification per type and with the summary and suppression taken from that type.
 */
namespace OBNOZO.Rules.SandboxedCompatibility
{
    using OBNOZO.Sdk;
    using OBNOZO.Sdk.Model;
    using OBNOZO.Sdk.Model.Extensions;
    using OBNOZO.Sdk.Rules;

    /// <summary>
    /// Do not inherit WebParts from SharePoint WebPart
    /// </summary>
    [RuleMetadata(
        typeof(SandboxedCompatibilityGroup),
        CheckId = "SPC100204",
        DisplayName = "Do not inherit WebParts from SharePoint WebPart",
        Description = "Sandboxed solutions can include only Web Parts derived from the ASP.NET class.",
        DefaultSeverity = Severity.Warning,
        SharePointVersion = new[] { "12", "14", "15", "16" },
        Message = "Do not inherit Webpart '{0}' from Microsoft.SharePoint.WebPartPages.WebPart in Assembly '{1}'. Inherit from System.Web.UI.WebControls.WebParts.WebPart.",
        Resolution = "Inherit the WebPart from System.Web.UI.WebControls.WebParts.WebPart.",
        Links = new[]
                    {
                        "Special Versions of the Microsoft.SharePoint.dll Assembly",
                        "http://msdn.microsoft.com/en-us/library/gg615454.aspx#BKMK_ThinAssembly"
                    })]
    public class DoNotInheritWebPartsFromSharePointAPI : Rule<AssemblyFile>
    {
        /// <inheritdoc/>
        public override void Visit(AssemblyFile target, NotificationCollection notifications)
        {
            // The base type is given as a full-name string and is the SharePoint WebPart, not the
            // ASP.NET WebPart that the message recommends. Types built on the ASP.NET class
            // therefore produce nothing.
            foreach (var type in target.TypesThatDerivesFromType("Microsoft.SharePoint.WebPartPages.WebPart"))
            {
                // The message uses the short type name, so same-named types in different
                // namespaces read alike. The assembly is given by its readable name.
                string message = string.Format(this.MessageTemplate(), type.Name, target.ReadableElementName);

                // Suppression is read per type, so one web part can be suppressed without hiding
                // others in the same assembly.
                this.Notify(target, message, type.ImproveSummary(target.GetSummary(true)), notifications, type.GetSuppressMessageInfo());
            }
        }
    }
}
