/*
 * Stand-in for the LZMA SDK's command-line marker (SevenZip.CommandLineParser.Marker) that
 * Parser.ParseStrings reads: the characters a marker may match and whether it may be absent.
 */
namespace SevenZip.CommandLineParser
{
    public class Marker
    {
        public string Text;

        public bool IsMarked;
    }
}
