/// <summary>
/// Pairs a path with its native find data and selection and hidden flags.
/// </summary>
internal struct SearchResult
{
    public string Path;
    public NativeFindData Info;
    public bool IsSelected;
    public bool IsHidden;
}
