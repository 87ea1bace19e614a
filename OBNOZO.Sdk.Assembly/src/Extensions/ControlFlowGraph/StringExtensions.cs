/*
 * Strips brace-delimited code blocks from a string, collapses whitespace runs to one space and
 * drops a space before ")", so "if (x ) { a; }" becomes "if (x)".
 */
using System.Text.RegularExpressions;

namespace OBNOZO.Sdk.Model.Extensions.ControlFlowGraph
{
    public static class StringExtensions
    {
        public static string StripCodeBlock(this string input)
        {
            return
                Regex.Replace(
                    Regex.Replace(
                        Regex.Replace(input, @"{[^{]*}|{[\s|\S]*}", string.Empty),
                        @"\s{2,}", " "),
                    @"\s?(?=\))", string.Empty).Trim(' ');
        }
    }
}
