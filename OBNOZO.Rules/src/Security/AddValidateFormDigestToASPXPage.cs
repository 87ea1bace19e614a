using OBNOZO.Sdk;
using OBNOZO.Sdk.Tooling.DevGui;
using OBNOZO.Sdk.Web;
using System;
using System.Text.RegularExpressions;

namespace OBNOZO.Rules.Security
{
    [RuleMetadata(typeof (SecurityGroup), CheckId = "SPC026902",
        DisplayName = "Add 'SharePoint:FormDigest' to ASPX page",
        Description = "ASPX pages should contain 'SharePoint:FormDigest' to ensure security validation of requests,",
        DefaultSeverity = Severity.High, SharePointVersion = new[] { "14", "15", "16" },
        Message = "Add 'SharePoint:FormDigest' to ASPX page '{0}'.",
        Resolution = "A ASPX page should contain a 'SharePoint:FormDigest' to ensure security validation of requests.",
        Links = new[]
        {
            "How to: Avoid Page Validation Errors using SharePoint APIs in Web Applications", "http://msdn.microsoft.com/en-us/library/cc768615",
            "Fun with HTTP Handlers Security Validations, FormDigest, AllowUnsageUpdates, jQuery AJAX and POST Parameters in Sharepoint - Jane Sample (MVP, MCM)",
            "http://www.blog.example/post/Fun-with-HTTP-Handlers-Security-Validations-FormDigest-AllowUnsafeUpdates-jQuery-AJAX-and-POST-parameters-in-SharePoint.aspx"
        }
        )]
    public class AddValidateFormDigestToASPXPage : Rule<ASPXFile>
    {
        public override void Visit(ASPXFile file, NotificationCollection notifications)
        {
            // Only .aspx files, matched without regard to case, are checked; pages under layouts
            // folders are checked too.
            if (file.FileExtension.Equals(".aspx", StringComparison.CurrentCultureIgnoreCase))
            {
                var content = file.FileContent;
                // With IgnorePatternWhitespace, the space after FormDigest is dropped. Because .
                // does not cross a newline, the tag name, runat="server" and the closing > must
                // share one line, and the tag name must match case exactly. Any one match anywhere
                // in the file satisfies the rule.
                var formDigestRegEx = new Regex("<SharePoint:FormDigest .*runat=\"server\".*>",
                    RegexOptions.IgnorePatternWhitespace);

                if (formDigestRegEx.IsMatch(content) == false)
                {
                    var message = string.Format(this.MessageTemplate(), file.ReadableElementName);
                    Notify(file, message,
                        file.GetSummaryWithLineInfo(1, 0), notifications,
                        file.GetSuppressMessageInfo()
                        );
                }
            }
        }
    }
}
