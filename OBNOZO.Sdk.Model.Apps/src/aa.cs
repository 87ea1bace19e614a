/*
 * Stand-in for the hidden-string decoder of this part. The strings it used to return are not in
 * the repository and are not decoded: every call returns the fixed token "S" followed by the
 * number (aa.iy(-2119107598) gives "S-2119107598"), so a writer and a reader of the same number
 * still meet. See README (hidden strings).
 */
internal static class aa
{
    /// <summary>
    /// Returns the token that stands for the hidden string with the given number.
    /// </summary>
    internal static string iy(int number)
    {
        return "S" + number;
    }
}
