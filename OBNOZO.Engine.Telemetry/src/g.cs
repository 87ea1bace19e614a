/*
 * Stand-in for the hidden constants of this part. Their text is not in the repository and is not
 * decoded: each field holds the fixed token "S" followed by its own name (g.k7 is "Sk7"), the same
 * every time. k7 is the telemetry key sent with every item, k4 the device model used when the
 * machine lookup fails, k5 the prefix that keeps the machine name off the model and k6 the
 * separator before it. See README (hidden strings).
 */
internal static class g
{
    internal const string k4 = "Sk4";
    internal const string k5 = "Sk5";
    internal const string k6 = "Sk6";
    internal const string k7 = "Sk7";
}
