/*
 * Builds up lines of text in a StringBuilder and prefixes each line with one indent unit per
 * level. Indent and Unindent change only the level used by later WriteLine calls, and ToString
 * returns everything written so far.
 */
using System.Text;

internal sealed class IndentedWriter
{
    /// <summary>
    /// インデントレベル
    /// </summary>
    private int indentLevel;

    /// <summary>
    /// 出力内容
    /// </summary>
    private readonly StringBuilder builder = new StringBuilder();

    /// <summary>
    /// インデントレベルを加算する。
    /// </summary>
    public void Indent()
    {
        indentLevel++;
    }

    /// <summary>
    /// インデントレベルを減算する。
    /// </summary>
    public void Unindent()
    {
        // Calling Unindent at level 0 does nothing, so the level never goes negative; text already
        // written keeps its indentation.
        if (indentLevel > 0)
        {
            indentLevel--;
        }
    }

    /// <summary>
    /// インデントレベルに応じたインデントを挿入しつつ、改行付きで書き込む。
    /// </summary>
    /// <param name="text">書き込む文字列</param>
    public void WriteLine(string text)
    {
        builder.AppendLine(GetIndent() + text);
    }

    /// <summary>
    /// 現在のインデントレベルに応じたインデント文字列を取得する。
    /// </summary>
    /// <returns>インデント文字列。</returns>
    private string GetIndent()
    {
        // The indent is rebuilt on every WriteLine by repeating the same unit indentLevel times;
        // at level 0 nothing is added.
        StringBuilder indent = new StringBuilder();
        for (int i = 0; i < indentLevel; i++)
        {
            indent.Append(EncodedStringLoader.DecryptString(2070530367));
        }
        return indent.ToString();
    }

    /// <summary>
    /// 書き込まれた内容を返す。
    /// </summary>
    /// <returns>このインスタンスの文字列表現。</returns>
    public override string ToString()
    {
        return builder.ToString();
    }
}
