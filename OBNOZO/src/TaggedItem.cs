/// <summary>
/// ラベルを持つ項目です。
/// </summary>
internal sealed class TaggedItem : ByteKindProvider
{
    /// <summary>
    /// ラベル
    /// </summary>
    private string label;

    /// <summary>
    /// ラベルを取得する。
    /// </summary>
    /// <returns>ラベル。</returns>
    public string GetLabel()
    {
        // Returns null until SetLabel is called. After that it returns the value exactly as
        // stored, including null.
        return label;
    }

    /// <summary>
    /// ラベルを設定する。
    /// </summary>
    /// <param name="value">ラベル。</param>
    public void SetLabel(string value)
    {
        label = value;
    }

    /// <summary>
    /// データ区分を取得する。
    /// </summary>
    /// <returns>データ区分。</returns>
    public override byte GetKind()
    {
        // Always returns 3 for every TaggedItem, whatever its label.
        return 3;
    }
}
