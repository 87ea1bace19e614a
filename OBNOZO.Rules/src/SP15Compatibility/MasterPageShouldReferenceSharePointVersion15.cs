/*
 * Warns when a master page uses an Assembly directive to reference a Microsoft.SharePoint assembly
 * at a version below 15. Only files with the master page extension are examined.
 * CompatibilityHelper returns the offending assembly tags, and each one yields a notification with
 * the assembly name, its current version and the line where it appears. The companion rule looks
 * at Register tags; this one looks at Assembly tags.
 */
using System;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Rules;
using OBNOZO.Sdk.Web;

namespace OBNOZO.Rules.SP15Compatibility
{
    [RuleMetadata(typeof(SP15CompatibilityGroup),
             CheckId = "SPC157303",
             DisplayName = "Reference SharePoint 15 Assemblies in Master Page",
             Description = "Master Pages should not reference previous versions of Microsoft.SharePoint assemblies.",
             DefaultSeverity = Severity.Warning,
             SharePointVersion = new[] { "12", "14", "15", "16" },
             Message = "Master Page '{0}' should reference version 15.0 of Assembly '{2}' (current version: '{1}').",
             Resolution = "The Master Page should reference version 15.0 of SharePoint Assemblies. See sample below: \r\n" +
                 "<code>" +
                 "<%@ Master language=\"C#\" %>  \r\n" +
                 "... \r\n" +
                 "<%@ Assembly Name=\"Microsoft.Web.CommandUI, Version=<b>15.0.0.0</b>, Culture=neutral, PublicKeyToken=71e9bce111e9429c\" %> \r\n" +
                 "...</code>")]
    public class MasterPageShouldReferenceSharePointVersion15 : Rule<ASPXFile>
    {
        public override void Visit(ASPXFile target, NotificationCollection notifications)
        {
            // The extension match is exact and case-sensitive; other ASPX pages are not checked
            // here.
            if (target.FileExtension == ".master")
            {
                // get all assembly tags with Microsoft.SharePoint (and outdated versions)
                var assemblyTagsThatViolate = CompatibilityHelper.GetAssemblyTagsThatViolateSharePointVersion(target, 15);

                // Each outdated assembly tag gets its own notification, so none hides another.
                foreach (var tag in assemblyTagsThatViolate)
                {
                    // Notify the error
                    string message = string.Format(this.MessageTemplate(), target.ReadableElementName, tag.AssemblyVersion, tag.AssemblyName);
                    // Unlike the Register-tag rule, this notification is attached to the visited
                    // file itself. The line number comes from the tag, and the format arguments
                    // fill the template as file name, current version, then assembly name.
                    Notify(target, message, target.GetSummaryWithLineInfo(tag.LineNumber, 0), notifications, target.GetSuppressMessageInfo());
                }
            }
        }
    }
}
