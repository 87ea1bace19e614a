/*
 * Steps through the characters of one string, each returned as a one-character string. Like
 * StringArrayEnumerator it starts before the first element. Remainder returns the text after the
 * current character, which a grouped short switch such as -ifile.wsp takes as its value.
 */
using System;

internal sealed class StringCharReader : ArgumentCursor
{
    private readonly string _Text;
    private int _CurrentIndex;

    public StringCharReader(string text)
    {
        ArgumentGuard.RequireNotNull(text, "text");
        _Text = text;
        _CurrentIndex = -1;
    }

    public string Current
    {
        get
        {
            if (_CurrentIndex < 0 || _CurrentIndex >= _Text.Length)
            {
                throw new InvalidOperationException();
            }
            return _Text[_CurrentIndex].ToString();
        }
    }

    public string Next
    {
        get { return IsLast ? null : _Text[_CurrentIndex + 1].ToString(); }
    }

    public bool IsLast
    {
        get { return _CurrentIndex == _Text.Length - 1; }
    }

    public bool MoveNext()
    {
        if (_CurrentIndex < _Text.Length)
        {
            _CurrentIndex++;
            return _CurrentIndex < _Text.Length;
        }
        return false;
    }

    public bool MovePrevious()
    {
        throw new NotSupportedException();
    }

    public string Remainder()
    {
        return _Text.Substring(_CurrentIndex + 1);
    }
}
