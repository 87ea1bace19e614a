/*
 * Holds one known-assembly entry: its file name, its full name and the major version whose
 * resource listed it.
 */
using System;

namespace OBNOZO.Sdk.Assembly
{
    public class KnownAssembly
    {
        public string FileName { get; set; }

        public string FullName { get; set; }

        public int Version { get; internal set; }
    }
}
