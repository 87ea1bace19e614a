/*
 * Declares a localization rule for web part files, with a message template whose {1} is the
 * property name and {0} the web part. Visit takes no action on the file, so a WebPartFile passing
 * through this rule produces no notification, whatever its Title or Description holds.
 */
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Rules;

namespace OBNOZO.Rules.Correctness
{

    /// <summary>
    /// Unlike the other rules in this set, it belongs to LocalizationGroup, and its Resolution
    /// sample shows the "$Resources:file,key" form for Title and Description values.
    /// </summary>
    [RuleMetadata(typeof(LocalizationGroup), 
        CheckId="SPC076401",
        DisplayName = "Localize property 'Title' and 'Description' in WebPart",
        Description = "Properties 'Title' and 'Description' in WebParts should be localized with .resx file.",
        DefaultSeverity = Severity.Info,
        SharePointVersion = new [] {"12", "14", "15", "16"},
        Message = "Localize property '{1}' in WebPart '{0}'.",
        Resolution = "The property 'Title' or 'Description' for a webpart are defined localized in the .webpart file as follows.\r\n" +
            @"<webParts>
   <webPart xmlns=""http://schemas.microsoft.com/WebPart/v3"">
       <metaData>
           <type name=""TypeName, Version=VersionNumber, Culture=neutral, PublicKeyToken=PublicKeyToken"" /> 
           <importErrorMessage>Cannot import this Web Part.</importErrorMessage> 
       </metaData>
       <data>
           <properties>
               <property name=""Title"" type=""string"">$Resources:Wingtip.WebParts,WebPartTitle</property>
               <property name=""Description"" type=""string"">$Resources:Wingtip.WebParts,WebPartDesc</property>
           </properties>
       </data>
   </webPart>
</webParts>
",
        Links = new []{ "Walkthrough: Localizing a Web Part", "http://msdn.microsoft.com/en-us/library/gg491702.aspx"}
    )]
    public class LocalizeTitleAndDescriptionInWebPart : Rule<WebPartFile>
    {
        // The body is empty: nothing is read from target and nothing is added to notifications.
        public override void Visit(WebPartFile target, NotificationCollection notifications)
        {
        }
    }
}
