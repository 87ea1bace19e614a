/*
 * Reports web part files whose property bag lacks a non-empty 'Title' or 'Description' entry.
 * Visit runs the same three-part test for each property name in turn and emits one notification
 * per missing property, so a file missing both gets two.
 */
using System;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Model.Extensions;

namespace OBNOZO.Rules.Design
{
    [RuleMetadata(
        typeof(DesignGroup),
        CheckId = "SPC046401",
        DisplayName = "Declare property 'Title' and 'Description' in WebPart",
        Description = "A WebPart should contain the attribute title and description to provide meaningfull information to the end user which would add the web part to a page.",
        DefaultSeverity = Severity.CriticalWarning,
        SharePointVersion = new[] { "12", "14", "15", "16" },
        Message = "Webpart '{0}' should contain property '{1}'.",
        Resolution = "The Webpart should have property title and description in the .webpart file. See sample below: \r\n"
                   + "<code><webParts> \r\n"
                   + "   <webPart xmlns=\"http://schemas.microsoft.com/WebPart/v3\"> \r\n"
                   + "      <metaData> \r\n"
                   + "         <type name=\"TypeName, Version=VersionNumber, Culture=neutral, PublicKeyToken=PublicKeyToken\" />  \r\n"
                   + "         <importErrorMessage>Cannot import this Web Part.</importErrorMessage>  \r\n"
                   + "      </metaData> \r\n"
                   + "      <data> \r\n"
                   + "         <properties> \r\n"
                   + "            <property name=\"Title\" type=\"string\">WebPartTitle</property> \r\n"
                   + "            <property name=\"Description\" type=\"string\">WebPartDescription</property> \r\n"
                   + "            ... \r\n"
                   + "         </properties> \r\n"
                   + "      </data> \r\n"
                   + "   </webPart> \r\n"
                   + "</webParts> \r\n"
                   + "</code>",
        Links = new string[] {"Deploying Web Parts in SharePoint Foundation", "http://msdn.microsoft.com/en-us/library/cc768621.aspx"})]
    public class DeclareTitleAndDescriptionInWebPart : Sdk.Rules.Rule<WebPartFile>
    {
        public override void Visit(WebPartFile webPart, NotificationCollection notifications)
        {
            // The order of the conditions matters: the null check guards ContainsKey, and
            // ContainsKey guards the indexer. A file with no properties at all, or without a Title
            // key, is therefore reported instead of failing on the lookup. A key that is present
            // with an empty or null value is reported too.
            if (webPart.Properties == null || !webPart.Properties.ContainsKey("Title") || string.IsNullOrEmpty(webPart.Properties["Title"]))
            {
                // {0} is the web part's readable name and {1} is the missing property name, giving
                // for example "Webpart 'X' should contain property 'Title'."
                string message = string.Format(this.MessageTemplate(), webPart.ReadableElementName, "Title");

                Notify(webPart, message, notifications, webPart.GetSuppressMessageInfo());
            }

            // Repeats the Title test for Description, and this check runs even when Title has
            // already failed.
            if (webPart.Properties == null || !webPart.Properties.ContainsKey("Description") || string.IsNullOrEmpty(webPart.Properties["Description"]))
            {
                string message = string.Format(this.MessageTemplate(), webPart.ReadableElementName, "Description");

                Notify(webPart, message, notifications, webPart.GetSuppressMessageInfo());
            }
        }
    }
}
