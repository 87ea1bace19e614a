/*
 * Warns when a master page registers a tag prefix against a Microsoft.SharePoint assembly older
 * than version 15. Each ASPX file is visited, but only files with the master page extension are
 * checked. CompatibilityHelper returns the offending Register tags, and every tag becomes its own
 * notification. Each notification carries the assembly name, its current version and the tag's
 * line.
 */
using System;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Rules;
using OBNOZO.Sdk.Web;
using OBNOZO.Sdk.Model;

namespace OBNOZO.Rules.SP15Compatibility
{
    [RuleMetadata(typeof(SP15CompatibilityGroup),
             CheckId = "SPC157302",
             DisplayName = "Register SharePoint 15 Assemblies in Master Page",
             Description = "Master Pages should not register previous versions of Microsoft.SharePoint assemblies.",
             DefaultSeverity = Severity.Warning,
             SharePointVersion = new[] { "12", "14", "15", "16" },
             Message = "Master Page '{0}' should register version 15.0 of Assembly '{2}' (current version: '{1}').",
             Resolution = "The Master Page should register version 15.0 of SharePoint Assemblies. See sample below: \r\n" +
                 "<code>" +
                 "<%@ Master language=\"C#\" %>  \r\n" +
                 "<%@ Register Tagprefix=\"SharePointWebControls\" Namespace=\"Microsoft.SharePoint.WebControls\" " +
                 "Assembly=\"Microsoft.SharePoint, <b>Version=15.0.0.0</b>, Culture=neutral, PublicKeyToken=71e9bce111e9429c\" %> \r\n" +
                 "...</code>")]
    public class MasterPageShouldRegisterSharePointVersion15 : Rule<ASPXFile>
    {
        public override void Visit(ASPXFile target, NotificationCollection notifications)
        {
            // The extension test is an exact, case-sensitive comparison, so a file ending in
            // '.MASTER' is not checked. ASPX pages with other extensions are ignored by this rule.
            if (target.FileExtension == ".master")
            {
                // get all register tags with Microsoft.SharePoint (and outdated versions)
                var registerTagsThatViolate = CompatibilityHelper.GetRegisterTagsThatViolateSharePointVersion(target, 15);

                // An empty result from the helper means the master page raises no notification.
                foreach (var tag in registerTagsThatViolate)
                {
                    // Notify the error
                    string message = string.Format(this.MessageTemplate(), tag.HTMLParsableFile.ReadableElementName, tag.AssemblyVersion, tag.AssemblyName);
                    // The notification is attached to the file the tag reports and points at the
                    // tag's own line. Two outdated Register tags in one master page therefore
                    // produce two notifications on their own lines. The message reads file name,
                    // then current version, then assembly name, to fit the template's placeholder
                    // order.
                    Notify(tag.HTMLParsableFile, message, tag.HTMLParsableFile.GetSummaryWithLineInfo(tag.LineNumber, 0), notifications, tag.HTMLParsableFile.GetSuppressMessageInfo());
                }
            }
        }
    }
}
