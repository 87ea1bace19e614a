/// <summary>
/// Holds a minimum and a maximum int, both 0 until set, with no check that the minimum is not above
/// the maximum. GetKind reports 4 for this class.
/// </summary>
internal sealed class SizeRange : ByteKindProvider
{
    private int minimum;
    private int maximum;
    public SizeRange()
    {
    }
    public int GetMinimum()
    {
        return this.minimum;
    }
    public void SetMinimum(int minimum)
    {
        this.minimum = minimum;
    }
    public int GetMaximum()
    {
        return this.maximum;
    }
    public void SetMaximum(int maximum)
    {
        this.maximum = maximum;
    }
    public override byte GetKind()
    {
        return 4;
    }
}
