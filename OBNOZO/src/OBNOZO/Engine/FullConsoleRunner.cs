/*
 * Runs an analysis inside a separate application domain whose dynamic base is a new temporary
 * folder. RunAnalyzer creates the folder, passes it in the arguments, constructs the worker in the
 * new domain, then unloads the domain and deletes the folder. AssemblyResolve serves dependencies
 * from the folder of the requesting assembly. CheckForDOSPathInCommand rejects runner paths
 * written with '~'.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using OBNOZO.Engine.Tillstand;
using OBNOZO.Sdk;
using System.Threading;

namespace OBNOZO.Engine
{
    /// <summary>
    /// FullConsoleRunner
    /// </summary>
	public class FullConsoleRunner : BaseConsoleRunner
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public FullConsoleRunner()
			: base()
		{
		}

        public static void CheckForDOSPathInCommand()
        {
            // Element 0 of the command-line arguments is the program path; any '~' in it raises
            // the error, and the message also shows the FileInfo full path of the same string.
            var runnerFilename = Environment.GetCommandLineArgs()[0];
            if(runnerFilename.Contains("~"))
            {
                var runnerFullFilePath = new FileInfo(runnerFilename).FullName;
                throw new Exception(String.Format("The full path to the runner must be provided. The DOS path using '~' is not supported, given the URL '{0}' this would be '{1}' for example.", runnerFilename,runnerFullFilePath));     
            }
        }

        /// <summary>
        /// Program start: parses the arguments (the parser writes the help when they do not parse),
        /// runs the default analyzer container in its own domain and returns the run's exit code.
        /// </summary>
        public static int Main(string[] args)
        {
            CheckForDOSPathInCommand();
            var arguments = new BaseOutputConsoleArguments();
            if (!new CommandLineParser(new CommandLineParserSettings(Console.Out)).ParseArguments(args, arguments))
            {
                return ExitCodes.ValidationError;
            }
            RunAnalyzer(typeof(AnalyzerContainer).FullName, arguments);
            return ExitCode;
        }

        /// <summary>
        /// RunAnalyzer
        /// </summary>
        /// <param name="type">type</param>
        /// <param name="arguments">arguments</param>
        public static void RunAnalyzer(string type, BaseOutputConsoleArguments arguments)
        {
            try
            {
                // create an app domain to handle temp files
                var tempDir = Path.GetTempPath();
                // A null or empty TempDirectory falls back to the system temp path.
                if (!string.IsNullOrEmpty(arguments.TempDirectory))
                {
                    tempDir = arguments.TempDirectory;
                }
                // create the final temporary path
                var tempPath = Path.Combine(tempDir, "appdomain-" + Guid.NewGuid().ToString().Substring(0, 6));
                // The per-run folder is named "appdomain-" plus six GUID characters, for example
                // "appdomain-3f2a9c".
                LongFilenameHelper.CreateDirectoryRecursively(tempPath);
                // The worker receives this per-run folder rather than the base folder, so its
                // temporary files fall under the cleanup below.
                arguments.TempDirectory = tempPath;
                
                // get the friendly name for the domain
                var domainName = AppDomain.CurrentDomain.FriendlyName;
                // setup app domain so any temp files can be deleted in one go
                var domainSetup = new AppDomainSetup { ApplicationName = domainName, DynamicBase = tempPath };
                // make sure the new folder exists
                if (!LongFilenameHelper.DirectoryExists(domainSetup.DynamicBase))
                {
                    LongFilenameHelper.CreateDirectoryRecursively(domainSetup.DynamicBase);
                }
                // create app domain with the new settings
                var domain = AppDomain.CreateDomain(domainName, null, domainSetup);
                // The handler is attached before the worker is created so that it can serve loads
                // made during construction; the parameters cross the domain boundary and therefore
                // must be serializable or marshal-by-reference.
                domain.AssemblyResolve += new ResolveEventHandler(AssemblyResolve);

                // pass parameters
                var parameters = new Object[] { type, arguments };
                // create instance
                var worker = (BaseConsoleRunner)domain.CreateInstanceAndUnwrap(typeof(OBNOZOWorker).Assembly.FullName,
                    "OBNOZO.Engine.OBNOZOWorker",
                    false,
                    BindingFlags.Default,
                    null,
                    parameters,
                    null, null);
                // The run set its exit code in the worker's domain; it is carried over before the
                // domain is unloaded.
                SetExitCode(worker.DomainExitCode);

                // CreateInstanceAndUnwrap returns only after the worker's constructor finishes, so
                // the unload follows it; an unload failure is logged as OUT-2 and cleanup still
                // continues.
                try
                {
                    AppDomain.Unload(domain);
                    // The forced collection and finalizer wait let pending finalizers run before
                    // the folder is deleted.
                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                }
                catch (Exception ex)
                {
                    ConsoleLogger.LogMessage("OUT-2", ex.Message);
                }


                // check that folder exists and delete it
                if (LongFilenameHelper.DirectoryExists(tempPath))
                {
                    // The first delete is outside the inner try, so its failure reaches the outer
                    // handler; if the folder still exists afterwards, one retry follows after 500
                    // ms and its errors are ignored.
                    LongFilenameHelper.DeleteDirectory(tempPath,true);

                    // wait some time and see if files are pending
                    try
                    {
                        if (LongFilenameHelper.DirectoryExists(tempPath))
                        {
                            Thread.Sleep(500);
                            LongFilenameHelper.DeleteDirectory(tempPath,true);
                        }
                    }
                    catch { }

                }
            }
            catch(Exception exception2)
            {
				ConsoleLogger.LogException(exception2.InnerException ?? exception2);
                // Any failure in setup, in worker creation or in the first delete is reported as a
                // fatal error (the worker's own exception, not the invocation wrapper) and sets exit code 2.
                SetExitCode(2);
            }
        }

        /// <summary>
        /// Resolves a missing assembly by loading its simple name plus ".dll" from the folder of
        /// the requesting assembly, using the executing assembly when no requester is given.
        /// </summary>
        private static Assembly AssemblyResolve(object sender, ResolveEventArgs args)
        {
            // gets the current local assembly 
            Assembly requestingAssembly = args.RequestingAssembly;
            if (requestingAssembly == null)
                requestingAssembly = Assembly.GetExecutingAssembly();

            // get the name of the assembly requested
            var assName = new AssemblyName(args.Name);

            // location of the assembly that is currently running
            var codeBase = requestingAssembly.Location;
            // make sure it is configured properly
            if (string.IsNullOrEmpty(codeBase))
            {
                // An assembly with no file location gets a plain Assembly.Load by the requested
                // display name instead.
                return Assembly.Load(args.Name);
            }

            // check in the local code base
            var newFilename = Path.Combine(Path.GetDirectoryName(codeBase), assName.Name + ".dll");
            // A LoadFrom failure is swallowed; in that case, or when the file is absent, the
            // method returns null and the runtime reports the assembly as not found.
            if (File.Exists(newFilename))
            {
                try
                {
                    return Assembly.LoadFrom(newFilename);
                }
                catch { }
            }

            // missing file assemblies should throw a none existing assembly exception
            return null;
        }
	}
}
