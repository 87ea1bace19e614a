/*
 * Flags ElementFile entries of a Feature that are SharePoint platform assemblies. An entry is
 * tested only if it is an ElementFile, exists on disk and has a .dll extension. Its file name
 * without extension then goes to AssemblyHelper.IsSharePointAssembly, and a match raises an error
 * on that entry.
 */
using OBNOZO.Sdk;
using OBNOZO.Sdk.Helpers;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Model.Extensions;
using OBNOZO.Sdk.Rules;
using System;
using System.IO;
using System.Linq;


namespace OBNOZO.Rules.Deployment 
{
    /// <summary>
    /// Rule Detection and Notification
    /// </summary>
    [RuleMetadata(typeof(DeploymentGroup)
          , CheckId = "SPC062112"
          , DisplayName = "Do not deploy SharePoint assemblies as ElementFile"
          , Description = "In some case Visual Studio or WSPBuilder include SharePoint assemblies into the package (e.g. Microsoft.Search.dll). This is not allowed."
          , Message = "Do not deploy SharePoint assembly '{0}' as ElementFile."
          , Resolution = "Remove the SharePoint assembly from the solution package."
          , Remarks = "The rule only checks the name of each assembly (starts the name with 'Microsoft.SharePoint' or 'Microsoft.Office'). It does not compare the assembly version or size. Because of this also non-Microsoft assemblies which start with 'Microsoft.SharePoint' will be detected as errors."
    , DefaultSeverity = Severity.Error
    , SharePointVersion = new string[] { "12", "14", "15", "16" })]
    public class DoNotDeploySharePointAssembliesAsElementFile : Rule<FeatureDefinition>
    {
        /// <summary>
        /// Implement delegate to evaluate 
        /// </summary>
        /// <param name="target">visited the target object</param>
        /// <param name="notifications">used to notify detection to the registered notification handler</param>
        public override void Visit(FeatureDefinition target, NotificationCollection notifications)
        {
            // A Feature without an ElementManifests section has nothing to check.
            if (target.ElementManifests == null)
                return;
            // The items are copied into a list before the loop starts.
            foreach (var elementFileLocation in target.ElementManifests.Items.Enum().ToList())
            {
                // ElementManifest entries and files absent from disk are skipped; existence is
                // tested through LongFilenameHelper rather than File.Exists.
                if (elementFileLocation.IsElementFile && LongFilenameHelper.FileExists(elementFileLocation.ElementFile))
                {
                    // Only .dll files are considered, compared case-insensitively, so
                    // "Microsoft.Office.Server.DLL" goes on while "readme.txt" is skipped.
                    if (!elementFileLocation.ElementFile.EndsWith(".dll", StringComparison.InvariantCultureIgnoreCase))
                        continue;
                    // Any exception from name handling or the helper is swallowed, so a bad entry
                    // yields no finding instead of stopping the rule.
                    try
                    {
                        // For a path ending in "Microsoft.Search.dll" this yields
                        // "Microsoft.Search".
                        var name = Path.GetFileNameWithoutExtension(elementFileLocation.ElementFile);
                        if (AssemblyHelper.IsSharePointAssembly(name))
                        {
                            string message = string.Format(this.MessageTemplate(), elementFileLocation.ReadableElementName);
                            // The notification is filed on the entry itself but uses the Feature's
                            // suppression info.
                            this.Notify(elementFileLocation, message, notifications, target.GetSuppressMessageInfo());
                        }
                    }
                    catch { }
                }
            }
        }
    }
}
