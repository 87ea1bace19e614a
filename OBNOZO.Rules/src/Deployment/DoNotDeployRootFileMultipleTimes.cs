/*
 * Reports a RootFile location that more than one entry in the analysed application deploys. Visit
 * gathers all RootFile references with the same location. If there is any other, it names the
 * solution holding a copy from a different manifest file.
 */
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Model.Extensions;
using OBNOZO.Sdk.Rules;
using System;
using System.Linq;


namespace OBNOZO.Rules.Deployment 
{
    /// <summary>
    /// Rule Detection and Notification
    /// </summary>
    [RuleMetadata(typeof(DeploymentGroup)
          , CheckId = "SPC060304"
          , DisplayName = "Do not deploy RootFile multiple times"
          , Description = "Deploy a RootFile only once to SharePoint. Do not deploy the file by different solutions because this could lead to problems if one solution is retracted and removes the file."
          , Message = "Do not deploy RootFile '{0}' multiple times. It is also deployed in solution '{1}'. If one of the solutions is retracted the file could be removed unexpectedly."
          , Resolution = "Remove the RootFile from one of the solutions and deploy the file only once."
    , DefaultSeverity = Severity.CriticalWarning
    , SharePointVersion = new string[] { "12", "14", "15", "16" })]
    public class DoNotDeployRootFileMultipleTimes : Rule<RootFileReference>
    {
        public override void Visit(RootFileReference target, NotificationCollection notifications)
        {
            // Both sides are lowercased before comparing, so "ISAPI\a.dll" and "isapi\A.dll" count
            // as the same file.
            var multipleFiles = target.ParentApplication
                                .ChildsOfType<RootFileReference>()
                                .Where(@file => @file.Location.ToLower() == target.Location.ToLower());

            // The visited reference is itself in this set, so a count above one means at least one
            // other entry shares the location.
            if (multipleFiles.Count() > 1)
            {
                // Only the first copy from a different manifest file is named, so with three
                // copies each still gets just one warning.
                var otherFile = multipleFiles.Where(@file => @file.ManifestFile != target.ManifestFile).FirstOrDefault();
                if (otherFile == null)
                {
                    return;
                }
                
                // The second placeholder is the readable name of that copy's parent, which the
                // message calls its solution.
                var message = string.Format(this.MessageTemplate(), target.Location, otherFile.Parent.ReadableElementName);
                Notify(target, message, notifications, target.GetSuppressMessageInfo());
            }
        }
    }
}
