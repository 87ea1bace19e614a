/*
 * Flags each .webpart definition whose property set does not turn off closing by the user. The
 * analysis engine calls Visit once per WebPartFile, and the check reads the parsed Properties
 * dictionary. When the rule is broken, it formats the metadata Message with the element's readable
 * name and adds one notification that carries the file's suppression info.
 */
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Rules;
using System;

namespace OBNOZO.Rules.BestPractice
{
    // The Message template has a single placeholder, filled with the web part's readable name. The
    // Resolution text is sample markup for a compliant .webpart file, with the required property
    // in bold.
    [RuleMetadata(
        typeof(BestPracticesGroup),
        CheckId = "SPC056401",
        DisplayName="Declare property 'AllowClose' in WebPart to prevent closing of webpart by the user",
        Description = "A WebPart should contain the attribute 'AllowClose' with value False to prevent that users close the webpart. In this case the webpart would be disappear from the UI but will remain inside the page.",
        DefaultSeverity = Severity.Warning,
        SharePointVersion = new[] { "12", "14", "15", "16" },
        Message = "Webpart '{0}' should contain property 'AllowClose=False'.",
        Resolution = "The Webpart should have property 'AllowClose' in the .webpart file. See sample below: \r\n<code>" +
                     "<webParts> \r\n" +
                     "   <webPart xmlns=\"http://schemas.microsoft.com/WebPart/v3\"> \r\n" +
                     "      <metaData> \r\n" +
                     "         <type name=\"TypeName, Version=VersionNumber, Culture=neutral, PublicKeyToken=PublicKeyToken\" />  \r\n" +
                     "         <importErrorMessage>Cannot import this Web Part.</importErrorMessage>  \r\n" +
                     "      </metaData> \r\n" +
                     "      <data> \r\n" +
                     "         <properties> \r\n" +
                     "            <property name=\"Title\" type=\"string\">WebPartTitle</property> \r\n" +
                     "            <property name=\"Description\" type=\"string\">WebPartDescription</property> \r\n" +
                     "<b>            <property name=\"AllowClose\" type=\"bool\">False</property> \r\n</b>" +
                     "            ... \r\n" +
                     "         </properties> \r\n" +
                     "      </data> \r\n" +
                     "   </webPart> \r\n" +
                     "</webParts> \r\n" +
                     "</code>",
        Links = new[] { "Jane Doe: Why you should not allow users to Close Web Parts", "http://blog.example/post/why-you-should-not-allow-users-to-close-web-parts.aspx" })]
    public class DeclareAllowCloseInWebPart : Rule<WebPartFile>
    {
        // A file passes only when Properties exists, holds the AllowClose key, and that value is
        // anything other than 'True' in any letter case. For example, 'False' or 'false' passes,
        // while a missing key or 'TRUE' is reported. The null test comes first, so a file without
        // parsed properties is reported instead of throwing.
        public override void Visit(WebPartFile webPart, NotificationCollection notifications)
        {
            // Check if AllowClose is declared
            if (webPart.Properties == null || !webPart.Properties.ContainsKey("AllowClose") ||
                webPart.Properties["AllowClose"].Equals("True", StringComparison.InvariantCultureIgnoreCase))
            {
                var message = string.Format(this.MessageTemplate(), webPart.ReadableElementName);

                this.Notify(webPart, message, notifications, webPart.GetSuppressMessageInfo());
            }
        }
    }
}
