/// <summary>
/// Plain holder for scan settings: a name, verbose and recursive flags, an array of ValueHolder
/// entries and a start/end index pair, each reached through a getter and setter with no checks.
/// </summary>
internal sealed class ScanOptions : ByteKindProvider
{
    private string name;
    private bool verbose;
    private bool recursive;
    private ValueHolder[] entries;
    /// <summary>
    /// Both indices stay -1 until their setter is called.
    /// </summary>
    private int startIndex = -1;
    private int endIndex = -1;

    public string GetName()
    {
        return this.name;
    }

    public void SetName(string value)
    {
        this.name = value;
    }

    public bool GetVerbose()
    {
        return this.verbose;
    }

    public void SetVerbose(bool value)
    {
        this.verbose = value;
    }

    public bool GetRecursive()
    {
        return this.recursive;
    }

    public void SetRecursive(bool value)
    {
        this.recursive = value;
    }

    /// <summary>
    /// Returns the stored array itself, so changes made through it show up in later calls.
    /// </summary>
    public ValueHolder[] GetEntries()
    {
        return this.entries;
    }

    public void SetEntries(ValueHolder[] value)
    {
        this.entries = value;
    }

    public int GetStartIndex()
    {
        return this.startIndex;
    }

    public void SetStartIndex(int value)
    {
        this.startIndex = value;
    }

    public int GetEndIndex()
    {
        return this.endIndex;
    }

    public void SetEndIndex(int value)
    {
        this.endIndex = value;
    }

    /// <summary>
    /// Kind is always 0 for this type.
    /// </summary>
    public override byte GetKind()
    {
        return 0;
    }
}
