/*
 * For .aspx pages, CompatibilityHelper supplies the page tags whose SharePoint assembly version
 * violates version 14. Each tag is reported at its own line number. Which tags qualify is decided
 * entirely by the helper.
 */
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Rules;
using OBNOZO.Sdk.Web;

namespace OBNOZO.Rules.SP14Compatibility
{
    /// <summary>
    /// Checks if an ASPX page inherits from another version than 14 of SharePoint assemblies.
    /// </summary>
    [RuleMetadata(typeof(SP14CompatibilityGroup),
                  CheckId = "SPC146901",
                  DisplayName = "Inherit from SharePoint 14 assemblies",
                  Description = "ASPX pages should not inherit from previous or later version of Microsoft.SharePoint assemblies.",
                  DefaultSeverity = Severity.Information,
                  SharePointVersion = new[] { "14" },
                  Resolution = "The ASPX page should inherit from version 15.0 of SharePoint assemblies.",
                  Message = "ASPX Page '{0}' should inherit from version 15.0 of assembly '{2}' (current version: '{1}').")]
    public class ASPXPageShouldInheritFromSharePointVersion14 : Rule<ASPXFile>
    {
        public override void Visit(ASPXFile target, NotificationCollection notifications)
        {
            // This is an ordinal, case-sensitive comparison, so ".ASPX" and ".master" files are
            // not checked.
            if (target.FileExtension != ".aspx")
                return;

            // Each result carries its parsed file, the assembly name and version, and the line
            // number used for the location.
            foreach (var pageReference in CompatibilityHelper.GetPageTagsThatViolateSharePointVersion(target, 14))
            {
                // The page name fills {0}, the current version fills {1} and the assembly name
                // fills {2}.
                var message = string.Format(this.MessageTemplate(), pageReference.HTMLParsableFile.ReadableElementName, pageReference.AssemblyVersion, pageReference.AssemblyName);
                Notify(target, message, target.GetSummaryWithLineInfo(pageReference.LineNumber, 0), notifications, target.GetSuppressMessageInfo());
            }
        }
    }
}
