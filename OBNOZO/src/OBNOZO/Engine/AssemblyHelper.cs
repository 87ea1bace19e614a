/*
 * Returns the folder that holds the running assembly. CodeBase is a file URI, so its escaped path
 * (for example %20 for a space) is unescaped before the directory part is taken.
 */
using System;
using System.Reflection;
using System.IO;

namespace OBNOZO.Engine
{
    public static class AssemblyHelper
    {
        /// <summary>
        /// Retrieves current directory relative to the assembly.
        /// </summary>
        public static string GetCurrentDirectory()
        {
            UriBuilder uri = new UriBuilder(Assembly.GetExecutingAssembly().CodeBase);
            return Path.GetDirectoryName(Uri.UnescapeDataString(uri.Path));
        }
    }
}
