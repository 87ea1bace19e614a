/*
 * Difference in ticks between this machine's clock and the activation server's, as the time
 * synchronisation left it (0 when the server could not be asked). Activation codes are checked
 * against the local time less this offset.
 */
internal static class TimeSync
{
    private static long offset;

    internal static long GetOffset()
    {
        return offset;
    }

    internal static void SetOffset(long value)
    {
        offset = value;
    }
}
