/*
 * Base of the small option holders that report a fixed kind code as a byte.
 */
internal abstract class ByteKindProvider
{
    public abstract byte GetKind();
}
