/*
 * Looks up the program's hidden strings by number. The encoded data behind them is not part of the
 * sources, so every lookup returns the fixed token "S" followed by the number (for example
 * DecryptString(2070533727) returns "S2070533727"). A value written under one number and read
 * under the same number still meets; README lists the option values and file names that are such
 * tokens.
 */
internal static class EncodedStringLoader
{
    internal static string DecryptString(int id)
    {
        return "S" + id;
    }
}
