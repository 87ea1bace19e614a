/*
 * Requires every .webpart file to carry a Title property. Visit receives each WebPartFile, and
 * when its Title is missing or empty it raises one notification, naming the file's element through
 * the rule's single-placeholder message.
 */
using System;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Rules;

namespace OBNOZO.Rules.Correctness
{

    /// <summary>
    /// The Resolution sample shows both the Title and Description properties, but Visit tests only
    /// Title.
    /// </summary>
    [RuleMetadata(typeof(CorrectnessGroup), 
        CheckId="SPC016401",
        DisplayName = "Declare property 'Title' in WebParts",
        Description = "WebPart should contain a title which is visible to the user in SharePoint.",
        DefaultSeverity = Severity.High,
        SharePointVersion = new [] {"12", "14", "15", "16"},
        Message = "Define property 'Title' in WebPart '{0}'.",
        Resolution = "The property 'Title' or 'Description' for a webpart are defined in the .webpart file as follows.\r\n" + 
                        @"<code><webParts>
   <webPart xmlns=""http://schemas.microsoft.com/WebPart/v3"">
       <metaData>
           <type name=""TypeName, Version=VersionNumber, Culture=neutral, PublicKeyToken=PublicKeyToken"" /> 
           <importErrorMessage>Cannot import this Web Part.</importErrorMessage>
       </metaData>
       <data>
           <properties>
<b>               <property name=""Title"" type=""string"">WebPartTitle</property>
               <property name=""Description"" type=""string"">WebPartDescription</property>
</b>           </properties>
       </data>
   </webPart>
</webParts></code>
",
        Links = new []{ "Deploying Web Parts in SharePoint Foundation", "http://msdn.microsoft.com/en-us/library/cc768621.aspx"}
    )]
    public class DeclareTitleInWebPartDefinition : Rule<WebPartFile>
    {
        public override void Visit(WebPartFile target, NotificationCollection notifications)
        {
            // IsNullOrEmpty treats an absent Title property and an empty one alike, while a title
            // made only of spaces is not empty and passes.
            if (String.IsNullOrEmpty(target.Title))
            {
                string message = String.Format(this.MessageTemplate(), target.ReadableElementName);

                // The notification is attached to the whole web part file, with no property
                // selector.
                Notify(target, message, notifications, target.GetSuppressMessageInfo());
            }
        }
    }
}
