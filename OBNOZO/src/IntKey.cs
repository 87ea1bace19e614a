/// <summary>
/// Wraps a mutable int together with a fixed group number and gives it value semantics: Equals, ==
/// and GetHashCode all look only at the value, so two keys with different groups but equal values
/// match and hash alike. Because SetValue can change the value, a key altered after being stored in
/// a hash-based collection would sit under its old hash.
/// </summary>
internal sealed class IntKey
{
    private int value;

    private readonly int group;

    public IntKey(int value, int group)
    {
        this.SetValue(value);
        this.group = group;
    }

    public int GetValue()
    {
        return this.value;
    }

    public void SetValue(int value)
    {
        this.value = value;
    }

    public int GetGroup()
    {
        return this.group;
    }

    public override bool Equals(object obj)
    {
        IntKey other = obj as IntKey;
        if (other == null)
        {
            return false;
        }
        return this.MatchesValue(other);
    }

    public bool MatchesValue(IntKey other)
    {
        return other.GetValue() == this.GetValue();
    }

    public static bool operator==(IntKey left, IntKey right)
    {
        if ((object)left == null || (object)right == null)
        {
            return (object)left == (object)right;
        }
        return left.MatchesValue(right);
    }

    public static bool operator!=(IntKey left, IntKey right)
    {
        return !(left == right);
    }

    public override int GetHashCode()
    {
        return this.GetValue().GetHashCode();
    }

    public override string ToString()
    {
        return this.GetValue().ToString();
    }
}
