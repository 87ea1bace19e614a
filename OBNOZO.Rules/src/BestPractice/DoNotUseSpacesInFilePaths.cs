/*
 * Reports template and root files of a solution whose target path contains a space. Both
 * loops build the deployed path from the file's Location, prefixed with \TEMPLATE\ or just a
 * backslash. They test the whole path and raise one notification per offending file, pointed
 * at its Location member.
 */
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Model.Extensions;
using OBNOZO.Sdk.Rules;

namespace OBNOZO.Rules.BestPractice
{
    [RuleMetadata(
        typeof(BestPracticesGroup),
        CheckId = "SPC050101",
        DisplayName="Do not use spaces in file or folders names",
        Description = "Files should be stored in subfolders which are named after the solution, or start with the solution. Avoid using dots or spaces in pathnames.",
        DefaultSeverity = Severity.Information,
        SharePointVersion = new[] { "12", "14", "15", "16" }, 
        Message="Remove spaces from file '{0}'.",
        Resolution = "Remove the spaces from file names or folder names. This may lead to problems with some functions in SharePoint.")]
    public class DoNotUseSpacesInFilePaths : Rule<SolutionDefinition>
    {
        public override void Visit(SolutionDefinition solution, NotificationCollection notifications)
        {
            foreach(var templateFileReference in solution.TemplateFiles.Enum()) {
            	string path = string.Format("\\TEMPLATE\\{0}", templateFileReference.Location);

 				// The whole path, folder and file name, is tested. 'Layouts\My App\a.aspx' and
 				// 'Layouts\MyApp\a b.aspx' are both reported, since each path contains
 				// a space.
 				if (path.Contains(" ")) {	            	
	                var message = string.Format(this.MessageTemplate(), path);
   				    this.Notify(templateFileReference, message, notifications, t => t.Location, templateFileReference.GetSuppressMessageInfo());
 				}
            }
            
            foreach(var rootFileReference in solution.RootFiles.Enum()) {
            	// Root files get only a leading backslash, so the same path test applies
            	// relative to the root.
            	string path = string.Format("\\{0}", rootFileReference.Location);

 				if (path.Contains(" ")) {	            	

	                var message = string.Format(this.MessageTemplate(), path);
   				    this.Notify(rootFileReference, message, notifications, r => r.Location, rootFileReference.GetSuppressMessageInfo());
 				}
            }
        }
    }
}
