/*
 * Warns about a Module in a feature element manifest that has no File child, since such a Module
 * deploys nothing. Only Modules whose parent is an element manifest reference are inspected, and
 * any other Module is skipped silently. The message names the Module, and suppression follows the
 * Module's own suppression info.
 */
using OBNOZO.Sdk;
using OBNOZO.Sdk.Extensibility;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Rules;

namespace OBNOZO.Rules.Correctness
{
    [RuleMetadata(typeof(CorrectnessGroup),
        CheckId = "SPC015303",
        DisplayName = "Declare File element in Module",
        Description = "A Module should contain at least one File element as child. Otherwise the Module has no need and should be removed.",
        DefaultSeverity = Severity.Warning,
        SharePointVersion = new[] { "12", "14", "15", "16" },
        Message = "The Module '{0}' has not child element File. Either remove the Module from the Feature or add a File to the Module.",
        Resolution = "Ensure that the Module define at least one File element or remove the Module from the Feature. See sample below: " + "\r\n" +
                     "<code><Elements xmlns=\"http://schemas.microsoft.com/sharepoint/\"> \r\n" +
                     "   <Module Name=\"ModuleWithFile\"> \r\n" +
                     "      <File Path=\"ModuleWithFile\\SampleFileSource.txt\" Url=\"ModuleWithMissingFile/SampleFileUploaded.txt\" /> \r\n" +
                     "   </Module> \r\n" +
                     "</Elements></code>")]
    public class DeclareFileElementInModule : Rule<ModuleDefinition>
    {
        public override void Visit(ModuleDefinition target, NotificationCollection notifications)
        {
            var reference = target.Parent as ElementManifestReference;

            // Modules not parented by an ElementManifestReference never reach the File check.
            if (reference != null)
                if (target.File == null)
                {
                    var message = string.Format(this.MessageTemplate(), target.ReadableElementName);
                    Notify(target, message, notifications, target.GetSuppressMessageInfo());
                }
        }
    }
}
