/*
 * Reformats JSON text into one token group per line: opening brackets go on their own line and
 * raise the indent, closing brackets lower it, and commas end a line. Text between unescaped
 * quotes is copied untouched, so brackets or commas inside string values never split a line. For
 * {"a":1,"b":[2]} it writes {, "a":1,, "b":, [, 2, ], } as separate lines.
 */
using System.Text;

internal sealed class JsonSegmenter
{
    private readonly IndentedWriter BuiltString = new IndentedWriter();
    private readonly StringBuilder CurrentString = new StringBuilder();
    private readonly EscapeAwareCursor StringReader;
    private bool InArray;

    public JsonSegmenter(string json)
    {
        this.StringReader = new EscapeAwareCursor(json);
        ResetBuffer();
    }

    public void ResetBuffer()
    {
        this.CurrentString.Length = 0;
    }

    public string Split()
    {
        //Parse Text
        while (ReadChar())
        {
            if (!this.InArray && IsOpenBracket())
            {
                EnqueueString();
                AddCurrentChar();
                EnqueueString();
                BuiltString.Indent();
            }
            else if (!this.InArray && IsCloseBracket())
            {
                EnqueueString();
                BuiltString.Unindent();
                // The closing bracket stays in the buffer instead of being flushed, so a following
                // comma lands on the same line, as in "},".
                AddCurrentChar();
            }
            else if (!this.InArray && IsComma())
            {
                AddCurrentChar();
                EnqueueString();
            }
            else
            {
                AddCurrentChar();
            }
        }

        EnqueueString();

        return BuiltString.ToString();
    }

    private bool ReadChar()
    {
        var result = this.StringReader.MoveNext();
        if (this.IsStringQuote())
        {
            // InArray flips on each unescaped quote, so it is true between a string's opening and
            // closing quote.
            this.InArray = !this.InArray;
        }

        return result;
    }

    public bool IsStringQuote()
    {
        return this.StringReader.GetLastChar() == '\"' && !this.StringReader.IsEscaped();
    }

    public bool IsOpenBracket()
    {
        return this.StringReader.GetLastChar() == '{' || this.StringReader.GetLastChar() == '[';
    }

    public bool IsCloseBracket()
    {
        return this.StringReader.GetLastChar() == '}' || this.StringReader.GetLastChar() == ']';
    }

    public bool IsComma()
    {
        return this.StringReader.GetLastChar() == ',';
    }

    private void AddCurrentChar()
    {
        this.CurrentString.Append(this.StringReader.GetLastChar());
    }

    private void EnqueueString()
    {
        // Trimming drops whitespace between tokens, and an empty buffer writes nothing, which
        // keeps the extra flushes around brackets from adding blank lines.
        string currentValue = this.CurrentString.ToString().Trim();
        if (currentValue.Length > 0)
            this.BuiltString.WriteLine(currentValue);

        ResetBuffer();
    }
}
