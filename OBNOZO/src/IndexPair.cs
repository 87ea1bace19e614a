/// <summary>
/// Mutable pair of two ints; as a struct it is copied on every assignment.
/// </summary>
internal struct IndexPair
{
    public int First;
    public int Second;
}
