/*
 * Start of the compare program: parses the options OBNOZOCompareRunner passes (-i the folders with
 * result project files, separated by ';', -o the output file whose folder receives the reports and
 * whose name prefixes them, -t, -l, -v) with the engine's parser, runs CompareRunner, which checks
 * the licence first, writes its messages to standard output and exits with what Run returns.
 */
using System;

namespace OBNOZO.Engine.Compare
{
    public static class CompareConsoleRunner
    {
        public static int Main(string[] args)
        {
            var arguments = new BaseOutputConsoleArguments();
            if (!new CommandLineParser(new CommandLineParserSettings(Console.Out)).ParseArguments(args, arguments))
            {
                return ExitCodes.ValidationError;
            }
            var runner = new CompareRunner
            {
                SourceFiles = arguments.InputFiles,
                OutputFile = arguments.OutputFile,
                TempDirectory = arguments.TempDirectory,
                LogFile = arguments.LogFile,
                Verbosity = arguments.Verbosity
            };
            runner.LogMessage += Console.WriteLine;
            return runner.Run();
        }
    }
}
