/*
 * Facts about the running program: its file name, the engine version, and the name of the tool
 * that started it. A host that runs the program as a child process (OBNOZORunner) names itself in
 * the environment variable "spcaller"; a program started on its own reports its own file name.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;

namespace OBNOZO.Engine
{
    internal static class EnvironmentInfo
    {
        /// <summary>
        /// File name of the running program, e.g. "OBNOZO.exe" for "mono bin/OBNOZO.exe".
        /// </summary>
        internal static string GetProcessName()
        {
            return Path.GetFileName(Environment.GetCommandLineArgs()[0]);
        }

        internal static string GetEngineVersion()
        {
            return Assembly.GetExecutingAssembly().GetName().Version.ToString();
        }

        internal static string ParentNameWhenStandalone()
        {
            string caller = Environment.GetEnvironmentVariable("spcaller");
            return string.IsNullOrEmpty(caller) ? GetProcessName() : caller;
        }

        internal static string ParentNameWhenStandaloneIncludingArgument()
        {
            return ParentNameWhenStandalone() + " " + string.Join(" ", Environment.GetCommandLineArgs().Skip(1));
        }
    }
}
