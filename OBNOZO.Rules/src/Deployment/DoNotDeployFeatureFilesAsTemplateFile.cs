/*
 * Warns when a solution's TemplateFile entry writes into the FEATURES folder, where files belong
 * to a Feature's ElementFiles or to solution Resources. Visit runs once per TemplateFileReference
 * and looks only at the start of its Location. A match raises one notification carrying that
 * location.
 */
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Model.Extensions;
using OBNOZO.Sdk.Rules;
using System;
using System.IO;


namespace OBNOZO.Rules.Deployment 
{
    /// <summary>
    /// Rule Detection and Notification
    /// </summary>
    [RuleMetadata(typeof(DeploymentGroup)
          , CheckId = "SPC060405"
          , DisplayName = "Do not deploy files of a Feature as TemplateFile"
          , Description = "File which are deployed into the folder of a Feature should not be deployed as TemplateFile. Either deploy the files as ElementFiles in the Feature (preferred) or as Resources in manifest.xml."
          , Message = "The TemplateFile '{0}' is deployed into the folder of a Feature. Either deploy the file as ElementFile in the Feature (preferred) or as a Resource in manifest.xml."
          , Resolution = @"Deploy the file as ElementFile in the feature.xml of the target Feature (edit feature.xml) or deploy the file as Resource (edit manifest.xml). See sample below: 
<strong>Bad Practice</strong> 
<code><?xml version=""1.0"" encoding=""utf-8"" ?> 
<Solution xmlns=""http://schemas.microsoft.com/sharepoint/"" SolutionId=""CABB604E-BD2D-4504-8996-196AFF90BEBE""> 
   ... 
   <TemplateFiles> 
<b>      <TemplateFile Location=""FEATURES\MyFeature\Pages\Category.aspx"" /> 
</b>      ...  
   </TemplateFiles> 
</Solution></code> 
<strong>Good Practice</strong> 
<code><Feature xmlns=""http://schemas.microsoft.com/sharepoint/"" ... > 
   <ElementManifests> 
      ... 
      <b><ElementFile Location=""Pages\Category.aspx"" /></b> 
      ... 
   </ElementManifests> 
</Feature></code>Alternative (not recommended): 
<code><?xml version=""1.0"" encoding=""utf-8"" ?> 
<Solution xmlns=""http://schemas.microsoft.com/sharepoint/"" SolutionId=""CABB604E-BD2D-4504-8996-196AFF90BEBE""> 
   ... 
   <ResourceFiles> 
<b>      <ResourceFile Location=""MyFeature\Pages\Category.aspx"" /> 
</b>      ...  
   </ResourceFiles> 
</Solution></code>"
          , Links= new string[] {
            "ElementFile-Element (Feature)"
            ,"http://msdn.microsoft.com/de-de/library/ms416158(v=office.14).aspx"
            ,"Resource Element (Solution)"
            ,"http://msdn.microsoft.com/en-us/library/sharepoint/ms440225.aspx"
        }
    , DefaultSeverity = Severity.Warning
    , SharePointVersion = new string[] { "12", "14", "15", "16" })]
    public class DoNotDeployFeatureFilesAsTemplateFile : Rule<TemplateFileReference>
    {
        // The Location has the form shown in the metadata sample, such as
        // "FEATURES\MyFeature\Pages\Category.aspx".
        public override void Visit(TemplateFileReference target, NotificationCollection notifications)
        {
            // The prefix test is case-insensitive and needs no separator after the word.
            // "features\X\a.aspx" and "FEATURES\X\a.aspx" both match, while
            // "LAYOUTS\FEATURES\a.aspx" does not, because FEATURES is not at the start.
            if (target.Location.StartsWith("FEATURES", StringComparison.InvariantCultureIgnoreCase))
            {
                // The message echoes the location exactly as stored on the reference.
                var message = string.Format(this.MessageTemplate(), target.Location);
                // Suppression info is taken from the reference itself.
                Notify(target, message, notifications, target.GetSuppressMessageInfo());
            }
        }
    }
}
