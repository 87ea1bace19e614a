/*
 * Checks a solution manifest for the Title and Description attributes and raises one notification
 * per missing attribute. A solution lacking both therefore gets two separate notifications. The
 * template's second placeholder is filled with the attribute name, so one message template serves
 * both cases.
 */
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Rules;
using System;

namespace OBNOZO.Rules.Design {
    /// <summary>
    /// Check that attribute 'Title' and 'Description' are not empty (SPC040102).
    /// </summary>
    [RuleMetadata(typeof(DesignGroup)
        , CheckId = "SPC040102"
        , DisplayName = "Declare attribute 'Title' and 'Description' in Solutions"
        , Description = "To make it easier to identify Solutions in the Solution Gallery in SharePoint the attributes 'Title' and 'Description' should be declared."
        , DefaultSeverity = Severity.Info
        , SharePointVersion = new string[] { "14", "15", "16" }
        , Message = "Add attribute '{1}' to Solution '{0}'."
        , Resolution = "The manifest.xml of a WSP should contain a meaningfull title and description to describe the purpose of the solution. " +
                        "Although this information is not displayed in the SharePoint central administration it is accessible via PowerShell or OBNOZO inventory.\r\n" +
                        "<code><Solution \r\n" +
                        "   SolutionId=\"006be6c7-623d-44e2-95af-1f91d78d060a\" \r\n" +
                        "<b>   Title=\"Corporate Intranet - Core Components\" \r\n" +
                        "   Description=\"Contains the core intranet components like logging, configuration, master pages etc.\" \r\n</b>" +
                        "   xmlns=\"http://schemas.microsoft.com/sharepoint/\">\r\n" +
                        "   <RootFiles>\r\n" +
                        "   ...\r\n" +
                        "   </RootFiles>\r\n" +
                        "   <FeatureManifests>\r\n" +
                        "   ...\r\n" +
                        "   </FeatureManifests>\r\n" +
                        "</Solution></code>"
    )]
    public class DeclareTitleAndDescriptionInSolutions : Rule<SolutionDefinition>
    {
        public override void Visit(SolutionDefinition target, NotificationCollection notifications)
        {
            // Title and Description are tested independently, so a missing Title does not stop the
            // Description check.
            if (string.IsNullOrEmpty(target.Title))
            {
                String message = string.Format(this.MessageTemplate(), target.ReadableElementName, "Title");
                // Both notifications are tied to the SolutionId property rather than to Title or
                // Description, so the attribute name in the message is what tells them apart.
                this.Notify(target, message, notifications, p => p.SolutionId, target.GetSuppressMessageInfo());
            }
            // An empty Description counts as missing just like an absent one, while
            // whitespace-only text passes.
            if (string.IsNullOrEmpty(target.Description))
            {
                String message = string.Format(this.MessageTemplate(), target.ReadableElementName, "Description");
                this.Notify(target, message, notifications, p => p.SolutionId, target.GetSuppressMessageInfo());
            }
        }
    }
}
