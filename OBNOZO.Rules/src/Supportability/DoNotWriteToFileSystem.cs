/*
 * Reports calls that create, delete, replace or write files and directories, using a fixed list of
 * System.IO signatures. Each signature is looked up among the assembly's call instructions. Every
 * match yields one notification with the signature and call site. Path arguments are never
 * examined, so a write to a temporary folder is reported like any other. Such a call must be
 * suppressed if it is acceptable.
 */
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Model.Extensions;
using OBNOZO.Sdk.Rules;

namespace OBNOZO.Rules.Supportability
{
    [RuleMetadata(typeof(SupportabilityGroup), CheckId = "SPC030207",
        DisplayName = "Do not write to the SharePoint file system",
        Description =
            "Do not create directories or write to files in the SharePoint file system. If this is necessary (e.g. in TimerJobs) ensure that no SharePoint system files are overwritten, that the file size is limited and will not exceed uncontrolled and ensure, that these files are deleted during deinstallation of your code.",
        DefaultSeverity = Severity.Error,
        SharePointVersion = new[] { "12", "14", "15", "16" }, Message = "Do not access the file system with instruction {0} in {1}",
        Resolution = "Remove the instruction which writes to the file system. Note: In some cases it may be appropriate to write to the TEMP directory but the rule cannot evaluate the used path for the file operation. In this case please review the code and suppress this rule if needed."
        )]
    public class DoNotWriteToFileSystem : Rule<AssemblyFile>
    {
        public override void Visit(AssemblyFile target, NotificationCollection notifications)
        {
            // The scan runs only when AssemblyReferencesSharePointAssembly is true for the
            // assembly.
            if (!target.AssemblyReferencesSharePointAssembly())
            {
                return;
            }
            // A call matches only when its signature equals an entry exactly, so each overload
            // needs its own line, as the four File.Create forms and the single path-only
            // StreamWriter constructor show.
            var methods = new[]
                              {
                                  "System.IO.DirectoryInfo System.IO.Directory::CreateDirectory(System.String)",
                                  "System.Void System.IO.Directory::Delete(System.String)",
                                  "System.Void System.IO.Directory::Delete(System.String,System.Boolean)",
                                  "System.IO.FileStream System.IO.File::Create(System.String)",
                                  "System.IO.FileStream System.IO.File::Create(System.String,System.Int32)",
                                  "System.IO.FileStream System.IO.File::Create(System.String,System.Int32,System.IO.FileOptions)",
                                  "System.IO.FileStream System.IO.File::Create(System.String,System.Int32,System.IO.FileOptions,System.Security.AccessControl.FileSecurity)",
                                  "System.Void System.IO.File::Delete(System.String)",
                                  "System.Void System.IO.StreamWriter::.ctor(System.String)",
                                  "System.Void System.IO.File::AppendAllText(System.String,System.String)",
                                  "System.IO.StreamWriter System.IO.File::AppendText(System.String)",
                                  "System.Void System.IO.File::Replace(System.String,System.String,System.String)",
                                  "System.Void System.IO.File::Replace(System.String,System.String,System.String,System.Boolean)",
                                  "System.Void System.IO.File::WriteAllBytes(System.String,System.Byte[])",
                                  "System.Void System.IO.File::WriteAllLines(System.String,System.String[])",
                                  "System.Void System.IO.File::WriteAllLines(System.String,System.String[],System.Text.Encoding)",
                                  "System.Void System.IO.File::WriteAllText(System.String,System.String)",
                                  "System.Void System.IO.File::WriteAllText(System.String,System.String,System.Text.Encoding)"
                              };

            // Results come out grouped per signature in list order, not in the order the calls
            // appear in the code.
            foreach (var method in methods)
            {
                // One signature can match many calls across different methods, and each match is
                // reported separately.
                foreach (var instruction in target.MethodInvocationInstructions(method))
                {
                    // {0} is the full signature and {1} the formatted location of the call.
                    var message = string.Format(
                        this.MessageTemplate(), method, instruction.FormattedForMessage);
                    // Summary and suppression details are built from the matched instruction, not
                    // from the assembly as a whole.
                    this.Notify(target, message, instruction.ImproveSummary(target.GetSummary()), notifications, instruction.GetSuppressMessageInfo());
                }
            }
        }
    }
}
