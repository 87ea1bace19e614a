/*
 * A reflected member (property or method) together with the attribute found on it.
 */
internal sealed class MethodAttributePair<TLeft, TRight>
{
    private readonly TLeft left;
    private readonly TRight right;

    public MethodAttributePair(TLeft left, TRight right)
    {
        this.left = left;
        this.right = right;
    }

    public TLeft GetLeft()
    {
        return left;
    }

    public TRight GetRight()
    {
        return right;
    }
}
