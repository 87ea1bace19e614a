/*
 * Offers overloads that read one shared static integer with a volatile read into the caller's
 * variable, then write that value to a second static with a volatile write, plus thin wrappers
 * around Array.Clear.
 */
using System.Threading;

internal static class VolatileCopier
{
    private static int awaitClass;
    private static int releaseClass;

    /// <summary>
    /// Narrowing to byte keeps only the low 8 bits, so a stored 300 is read as 44. The char
    /// overload likewise keeps the low 16 bits.
    /// </summary>
    public static void Copy(ref byte sticky) {
        sticky = (byte)Volatile.Read(ref awaitClass);
        Volatile.Write(ref releaseClass, sticky);
    }

    public static void Copy(ref int sticky) {
        sticky = Volatile.Read(ref awaitClass);
        Volatile.Write(ref releaseClass, sticky);
    }

    public static void Copy(ref long sticky) {
        sticky = Volatile.Read(ref awaitClass);
        Volatile.Write(ref releaseClass, (int)sticky);
    }

    public static void Copy(ref char sticky) {
        sticky = (char)Volatile.Read(ref awaitClass);
        Volatile.Write(ref releaseClass, sticky);
    }

    public static void ClearArray(System.Array value, int index, int length) {
        System.Array.Clear(value, index, length);
    }

    /// <summary>
    /// The length comes from dimension 0, so a one-dimensional array is cleared in full.
    /// </summary>
    public static void ClearArray(System.Array value) {
        ClearArray(value, 0, value.GetLength(0));
    }
}
