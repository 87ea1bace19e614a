/*
 * Reports the Page directive of an .aspx page when
 * CompatibilityHelper.GetPageTagsThatViolateSharePointVersion judges that its Inherits attribute
 * points to a SharePoint assembly at a version other than the one required for 15. Each returned
 * page tag produces one notification naming the page, the version found and the assembly. The
 * notification is placed at the directive's line and uses the page file's suppression information.
 */
using OBNOZO.Sdk.Rules;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Model.Extensions;
using OBNOZO.Sdk.Web;

namespace OBNOZO.Rules.SP15Compatibility
{
    [RuleMetadata(typeof(SP15CompatibilityGroup), CheckId="SPC156901",
        DisplayName = "Inherit ASPX Page from SharePoint 15 Assemblies", 
        Description = "ASPX Pages should not inherit from previous or later version of Microsoft.SharePoint assemblies.",
        DefaultSeverity = Severity.CriticalWarning, 
        SharePointVersion = new string[] { "12", "14", "15", "16" },
        Message = "ASPX Page '{0}' should inherit from version 15.0 of Assembly '{2}' (current version: '{1}').", 
        Resolution = "The ASPX page should inherit from version 15.0 of SharePoint Assemblies. See sample below:\r\n" +
                     "<code><%@ Page language=\"C#\" Inherits=\"Microsoft.SharePoint.Publishing.PublishingLayoutPage, Microsoft.SharePoint.Publishing, <b>Version=15.0.0.0</b>, Culture=neutral, PublicKeyToken=...\" %> \r\n" +
                     "... \r\n" +
                     "<asp:Content ContentPlaceholderID=\"PlaceHolderAdditionalPageHead\" runat=\"server\"> \r\n" +
                     "...</code>"
       )]
    public class ASPXPageShouldInheritFromSharePointVersion15 : Rule<ASPXFile>
    {
        public override void Visit(ASPXFile target, NotificationCollection notifications)
        {
            // Only files whose FileExtension is exactly ".aspx" are checked. The string comparison
            // is ordinal and case-sensitive.
            if (target.FileExtension != ".aspx")
            {
                return;
            }
            // The helper receives 15 as the required version and returns only the Page tags that
            // violate it. A page whose directive passes yields no notification.
            foreach (ASPXPageTag pageTag in CompatibilityHelper.GetPageTagsThatViolateSharePointVersion(target, 15))
            {
                // {1} receives the version currently in the inheritance reference and {2} the
                // assembly named there.
                var message = string.Format(this.MessageTemplate(), target.ReadableElementName, pageTag.AssemblyVersion, pageTag.AssemblyName);
                // GetSummaryWithLineInfo attaches the Page tag's LineNumber so the notification
                // points at the directive itself.
                this.Notify(target, message, target.GetSummaryWithLineInfo(pageTag.LineNumber, 0), notifications, target.GetSuppressMessageInfo());
            }
        }
    }
}
