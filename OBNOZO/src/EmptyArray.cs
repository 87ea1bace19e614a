/*
 * One shared empty array per element type, so empty collections need not allocate their own.
 */
internal static class EmptyArray<T>
{
    public static readonly T[] Empty = new T[0];
}
