/*
 * Parses argument arrays into an options object the caller supplies and reports success. One
 * overload takes a TextWriter for help.
 */
using System.IO;

namespace OBNOZO.Engine
{
    public interface ICommandLineParser
    {
        bool ParseArguments(string[] args, object options);
        bool ParseArguments(string[] args, object options, TextWriter helpWriter);
    }
}
